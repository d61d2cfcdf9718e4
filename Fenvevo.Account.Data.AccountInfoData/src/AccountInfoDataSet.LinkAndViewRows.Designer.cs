namespace Fenvevo.Account.Data.AccountInfoData
{


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class AccountInfoDataSet : global::System.Data.DataSet
    {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DEVICE_ACCOUNTS_LINKRow : global::System.Data.DataRow
        {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PRINT_SINGLECOLOR
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.PRINT_SINGLECOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_SINGLECOLOR\' in table \'DEVICE_ACCOUNTS_LINK\' is DB" +
                                "Null.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.PRINT_SINGLECOLORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PRINT_MONOCOLOR
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.PRINT_MONOCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_MONOCOLOR\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNu" +
                                "ll.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.PRINT_MONOCOLORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COPY_TOTAL
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.COPY_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_TOTAL\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.COPY_TOTALColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COPY_FULLCOLOR
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.COPY_FULLCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_FULLCOLOR\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNul" +
                                "l.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.COPY_FULLCOLORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COPY_SINGLECOLOR
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.COPY_SINGLECOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_SINGLECOLOR\' in table \'DEVICE_ACCOUNTS_LINK\' is " +
                                "DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.COPY_SINGLECOLORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COPY_MONOCOLOR
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.COPY_MONOCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_MONOCOLOR\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNu" +
                                "ll.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.COPY_MONOCOLORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal FAX_RECEIVE
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.FAX_RECEIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'FAX_RECEIVE\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.FAX_RECEIVEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SCAN_TOTAL
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.SCAN_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_TOTAL\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.SCAN_TOTALColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SCAN_COPY
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.SCAN_COPYColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_COPY\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.SCAN_COPYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SCAN_FAX
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.SCAN_FAXColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_FAX\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.SCAN_FAXColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SCAN_OTHER
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.SCAN_OTHERColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_OTHER\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.SCAN_OTHERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal FAX_TRANSMISSION_PAGES
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.FAX_TRANSMISSION_PAGESColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'FAX_TRANSMISSION_PAGES\' in table \'DEVICE_ACCOUNTS_LINK" +
                                "\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.FAX_TRANSMISSION_PAGESColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal FAX_TRANSMISSION_TIME
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.FAX_TRANSMISSION_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'FAX_TRANSMISSION_TIME\' in table \'DEVICE_ACCOUNTS_LINK\' " +
                                "is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.FAX_TRANSMISSION_TIMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DUPLEX_1_SIDED
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.DUPLEX_1_SIDEDColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'DUPLEX_1_SIDED\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNu" +
                                "ll.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.DUPLEX_1_SIDEDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DUPLEX_2_SIDED
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.DUPLEX_2_SIDEDColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'DUPLEX_2_SIDED\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNu" +
                                "ll.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.DUPLEX_2_SIDEDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COMBINE_NONE
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.COMBINE_NONEColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'COMBINE_NONE\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNul" +
                                "l.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.COMBINE_NONEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COMBINE_2_IN_1
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.COMBINE_2_IN_1Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'COMBINE_2_IN_1\' in table \'DEVICE_ACCOUNTS_LINK\' is DBN" +
                                "ull.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.COMBINE_2_IN_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COMBINE_4_IN_1
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.COMBINE_4_IN_1Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'COMBINE_4_IN_1\' in table \'DEVICE_ACCOUNTS_LINK\' is DBN" +
                                "ull.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.COMBINE_4_IN_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_1
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.PS_1Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_1\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.PS_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_2
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.PS_2Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_2\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.PS_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_3
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.PS_3Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_3\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.PS_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_4
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.PS_4Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_4\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.PS_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_5
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.PS_5Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_5\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.PS_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_OTHER
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.PS_OTHERColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_OTHER\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.PS_OTHERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime UPDATED
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableDEVICE_ACCOUNTS_LINK.UPDATEDColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'UPDATED\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDEVICE_ACCOUNTS_LINK.UPDATEDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDISPLAY_NAMENull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.DISPLAY_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDISPLAY_NAMENull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.DISPLAY_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDEVICE_STATUSNull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.DEVICE_STATUSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDEVICE_STATUSNull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.DEVICE_STATUSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIP_ADDRESS_FOR_SORTINGNull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.IP_ADDRESS_FOR_SORTINGColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIP_ADDRESS_FOR_SORTINGNull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.IP_ADDRESS_FOR_SORTINGColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIP_ADDRESSNull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.IP_ADDRESSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIP_ADDRESSNull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.IP_ADDRESSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHOST_NAMENull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.HOST_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHOST_NAMENull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.HOST_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMODEL_NAMENull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.MODEL_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMODEL_NAMENull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.MODEL_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBASE_MODEL_NAMENull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.BASE_MODEL_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBASE_MODEL_NAMENull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.BASE_MODEL_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_TOTALNull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.PRINT_TOTALColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_TOTALNull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.PRINT_TOTALColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_FULLCOLORNull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.PRINT_FULLCOLORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_FULLCOLORNull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.PRINT_FULLCOLORColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_SINGLECOLORNull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.PRINT_SINGLECOLORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_SINGLECOLORNull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.PRINT_SINGLECOLORColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_MONOCOLORNull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.PRINT_MONOCOLORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_MONOCOLORNull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.PRINT_MONOCOLORColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_TOTALNull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.COPY_TOTALColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_TOTALNull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.COPY_TOTALColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_FULLCOLORNull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.COPY_FULLCOLORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_FULLCOLORNull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.COPY_FULLCOLORColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_SINGLECOLORNull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.COPY_SINGLECOLORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_SINGLECOLORNull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.COPY_SINGLECOLORColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_MONOCOLORNull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.COPY_MONOCOLORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_MONOCOLORNull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.COPY_MONOCOLORColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFAX_RECEIVENull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.FAX_RECEIVEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFAX_RECEIVENull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.FAX_RECEIVEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCAN_TOTALNull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.SCAN_TOTALColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCAN_TOTALNull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.SCAN_TOTALColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCAN_COPYNull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.SCAN_COPYColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCAN_COPYNull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.SCAN_COPYColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCAN_FAXNull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.SCAN_FAXColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCAN_FAXNull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.SCAN_FAXColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCAN_OTHERNull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.SCAN_OTHERColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCAN_OTHERNull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.SCAN_OTHERColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFAX_TRANSMISSION_PAGESNull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.FAX_TRANSMISSION_PAGESColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFAX_TRANSMISSION_PAGESNull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.FAX_TRANSMISSION_PAGESColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFAX_TRANSMISSION_TIMENull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.FAX_TRANSMISSION_TIMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFAX_TRANSMISSION_TIMENull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.FAX_TRANSMISSION_TIMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDUPLEX_1_SIDEDNull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.DUPLEX_1_SIDEDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDUPLEX_1_SIDEDNull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.DUPLEX_1_SIDEDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDUPLEX_2_SIDEDNull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.DUPLEX_2_SIDEDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDUPLEX_2_SIDEDNull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.DUPLEX_2_SIDEDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOMBINE_NONENull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.COMBINE_NONEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOMBINE_NONENull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.COMBINE_NONEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOMBINE_2_IN_1Null()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.COMBINE_2_IN_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOMBINE_2_IN_1Null()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.COMBINE_2_IN_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOMBINE_4_IN_1Null()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.COMBINE_4_IN_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOMBINE_4_IN_1Null()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.COMBINE_4_IN_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_1Null()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.PS_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_1Null()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.PS_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_2Null()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.PS_2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_2Null()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.PS_2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_3Null()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.PS_3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_3Null()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.PS_3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_4Null()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.PS_4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_4Null()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.PS_4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_5Null()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.PS_5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_5Null()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.PS_5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_OTHERNull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.PS_OTHERColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_OTHERNull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.PS_OTHERColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUPDATEDNull()
            {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.UPDATEDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUPDATEDNull()
            {
                this[this.tableDEVICE_ACCOUNTS_LINK.UPDATEDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ACC_VIEWRow : global::System.Data.DataRow
        {
            private ACC_VIEWDataTable tableACC_VIEW;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ACC_VIEWRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableACC_VIEW = ((ACC_VIEWDataTable)(this.Table));
            }
        }
    }
}
#pragma warning restore 1591
