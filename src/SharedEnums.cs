namespace IoConfigurationUtil
{
    /// <summary>
    /// Fieldbus protocols, in the order of the root nodes of the device, item and basket trees;
    /// a root node's index is cast to this type.
    /// </summary>
    public enum ProtocolType
    {
        Profibus = 0,
        Profinet = 1,
        EtherNetIP = 2,
        ModbusTCP = 3,
        EtherCAT = 4,
        POWERLINK = 5
    }

    // Kinds of database object
    public enum ObjectType
    {
        Device = 0,
        Item = 1,
        Basket = 2
    }

    // What an editor dialog was opened for
    public enum DialogMode
    {
        Add = 0,
        Create = 1,
        Edit = 2,
        SetDefault = 3
    }

    // Where objects made from a template go
    public enum AddTo
    {
        Database = 0,
        Basket = 1
    }

    // Kind of file whose EtherCAT objects need the template file
    public enum ImportFileType
    {
        Configuration = 0,
        Profile = 1
    }

    // Result of MainForm.TryStrParse
    public enum ParseResult
    {
        Success = 0,
        EmptyString,
        NullArg,
        Fail,
        InvalidDecimalChar,
        InvalidHexChar,
        NoHexChars,
        OutOfRange
    }
}
