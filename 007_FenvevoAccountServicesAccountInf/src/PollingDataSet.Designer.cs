class PollingDataSet {
public PollingDataSet() {}
}
