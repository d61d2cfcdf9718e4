namespace Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling
{
    /// <summary>
    /// How one FAX setting is entered: its length, character set (a name the input checkers know:
    /// A1 digits, A2 printable ASCII, A3 telephone characters), default, minimum and maximum.
    /// </summary>
    public class FieldDescription
    {
        public int Length { get; set; }
        public string CharacterSet { get; set; }
        public string Default { get; set; }
        public int Minimum { get; set; }
        public int Maximum { get; set; }
    }
}
