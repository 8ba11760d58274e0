/// <summary>
/// Pairs a principal value with its classifier as two string properties over private fields,
/// declared in the global namespace so no using directive is needed.
/// </summary>
public class PrincipalType {
    
    private string principalValueField;
    
    private string principalClassifierField;

    public string PrincipalValue {
        get {
            return this.principalValueField;
        }
        set {
            this.principalValueField = value;
        }
    }
    
    public string PrincipalClassifier {
        get {
            return this.principalClassifierField;
        }
        set {
            this.principalClassifierField = value;
        }
    }
}
