public partial class GetAccountBalanceRequest {
    /// <summary>
    /// Plain wrapper over authenticationField that stays null until assigned, so code reading
    /// Authentication.Principal must set it first.
    /// </summary>
    public AuthenticationType Authentication {
        get {
            return this.authenticationField;
        }
        set {
            this.authenticationField = value;
        }
    }

    private AuthenticationType authenticationField;

    public string SendLoyCardNo { get; set; }
}

public partial class AuthenticationType {
    /// <summary>
    /// Same wrapper pattern over principalField, null by default.
    /// </summary>
    public PrincipalType Principal {
        get {
            return this.principalField;
        }
        set {
            this.principalField = value;
        }
    }

    private PrincipalType principalField;

    private string credentialField;
}
