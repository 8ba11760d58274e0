/// <summary>
/// Pairs a fault code with a message as two string properties, each over its own private backing
/// field; the class is declared outside any namespace.
/// </summary>
public class FaultDescriptorType
{
    private string codeField;
    private string messageField;

    public string Code
    {
        get
        {
            return this.codeField;
        }
        set
        {
            this.codeField = value;
        }
    }

    public string Message
    {
        get
        {
            return this.messageField;
        }
        set
        {
            this.messageField = value;
        }
    }
}
