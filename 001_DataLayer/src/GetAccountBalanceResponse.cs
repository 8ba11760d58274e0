public partial class GetAccountBalanceResponse {
    /// <summary>
    /// Auto-property kept apart from GetAccountBalanceFault: both have the same type but separate
    /// storage, so a fault set through one is not visible through the other and readers must check
    /// both.
    /// </summary>
    public FaultDescriptorType FaultDescriptor { get; set; }

    /// <summary>
    /// Wraps accountBalanceDetailsField; it is null unless a caller assigns it, so reading its
    /// members needs a null check.
    /// </summary>
    public AccountBalanceDetailsType AccountBalanceDetails {
        get {
            return this.accountBalanceDetailsField;
        }
        set {
            this.accountBalanceDetailsField = value;
        }
    }

    public FaultDescriptorType GetAccountBalanceFault {
        get {
            return this.getAccountBalanceFaultField;
        }
        set {
            this.getAccountBalanceFaultField = value;
        }
    }

    public string LoyaltyCardNumber {
        get {
            return this.loyaltyCardNumberField;
        }
        set {
            this.loyaltyCardNumberField = value;
        }
    }

    private AccountBalanceDetailsType accountBalanceDetailsField;

    private string loyaltyCardNumberField;

    private FaultDescriptorType getAccountBalanceFaultField;
}

public partial class AccountBalanceDetailsType {
    public string LoyaltyCurrency {
        get {
            return this.loyaltyCurrencyField;
        }
        set {
            this.loyaltyCurrencyField = value;
        }
    }

    /// <summary>
    /// Total and available points are held as strings while blocked points are a decimal, so
    /// comparing or adding them needs parsing first, and decimal.Parse follows the current
    /// culture's separators, e.g. "1,5" reads as 15 under the invariant culture but 1.5 where the
    /// comma is the decimal mark.
    /// </summary>
    public string TotalPointsAmount {
        get {
            return this.totalPointsAmountField;
        }
        set {
            this.totalPointsAmountField = value;
        }
    }

    public string AvailablePointsAmount {
        get {
            return this.availablePointsAmountField;
        }
        set {
            this.availablePointsAmountField = value;
        }
    }

    /// <summary>
    /// A decimal field defaults to 0, so an amount never set cannot be told apart from a real zero.
    /// </summary>
    public decimal BlockedPointsAmount {
        get {
            return this.blockedPointsAmountField;
        }
        set {
            this.blockedPointsAmountField = value;
        }
    }

    /// <summary>
    /// Null until assigned, as is ExpiryStatistics.
    /// </summary>
    public ExpiryAnnouncementType ExpiryAnnouncement {
        get {
            return this.expiryAnnouncementField;
        }
        set {
            this.expiryAnnouncementField = value;
        }
    }

    public ExpiryStatisticsType ExpiryStatistics {
        get {
            return this.expiryStatisticsField;
        }
        set {
            this.expiryStatisticsField = value;
        }
    }

    private string loyaltyCurrencyField;

    private string totalPointsAmountField;

    private string availablePointsAmountField;

    private decimal blockedPointsAmountField;

    private ExpiryAnnouncementType expiryAnnouncementField;

    private ExpiryStatisticsType expiryStatisticsField;
}

public partial class ExpiryAnnouncementType {
    public decimal PointsToExpireAmount {
        get {
            return this.pointsToExpireAmountField;
        }
        set {
            this.pointsToExpireAmountField = value;
        }
    }

    /// <summary>
    /// DateTime cannot be null, so an unset date reads as DateTime.MinValue;
    /// NextExpiryDateSpecified is the only member here that tells an unset date from a real one.
    /// </summary>
    public System.DateTime NextExpiryDate {
        get {
            return this.nextExpiryDateField;
        }
        set {
            this.nextExpiryDateField = value;
        }
    }

    /// <summary>
    /// The flag and the date are stored independently: assigning NextExpiryDate leaves this false,
    /// so writers must set both together.
    /// </summary>
    public bool NextExpiryDateSpecified {
        get {
            return this.nextExpiryDateFieldSpecified;
        }
        set {
            this.nextExpiryDateFieldSpecified = value;
        }
    }

    private decimal pointsToExpireAmountField;

    private System.DateTime nextExpiryDateField;

    private bool nextExpiryDateFieldSpecified;
}

public partial class ExpiryStatisticsType {
    /// <summary>
    /// Defaults to 0 when never assigned, like the other decimal amounts.
    /// </summary>
    public decimal ExpiredPointsAmount {
        get {
            return this.expiredPointsAmountField;
        }
        set {
            this.expiredPointsAmountField = value;
        }
    }

    public System.DateTime ExpiredSinceDate {
        get {
            return this.expiredSinceDateField;
        }
        set {
            this.expiredSinceDateField = value;
        }
    }

    /// <summary>
    /// Same pairing as NextExpiryDateSpecified: ExpiredSinceDate only carries a real value when
    /// this is true, and neither setter updates the other.
    /// </summary>
    public bool ExpiredSinceDateSpecified {
        get {
            return this.expiredSinceDateFieldSpecified;
        }
        set {
            this.expiredSinceDateFieldSpecified = value;
        }
    }

    private decimal expiredPointsAmountField;

    private System.DateTime expiredSinceDateField;

    private bool expiredSinceDateFieldSpecified;
}
