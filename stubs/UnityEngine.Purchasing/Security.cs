// Stand-in for Unity IAP receipt validation, namespace UnityEngine.Purchasing.Security (not the
// real thing): it accepts only receipts that the stand-in store issued.
using System;

namespace UnityEngine.Purchasing.Security
{
    public enum GooglePurchaseState
    {
        Purchased
    }

    public interface IPurchaseReceipt
    {
        string productID { get; }
        DateTime purchaseDate { get; }
        string transactionID { get; }
    }

    public class GooglePlayReceipt : IPurchaseReceipt
    {
        public string productID { get; private set; }
        public string transactionID { get; private set; }
        public string purchaseToken { get; private set; }
        public DateTime purchaseDate { get; private set; }
        public GooglePurchaseState purchaseState { get; private set; }

        public GooglePlayReceipt(string productID, string transactionID, string purchaseToken, DateTime purchaseDate, GooglePurchaseState purchaseState)
        {
            this.productID = productID;
            this.transactionID = transactionID;
            this.purchaseToken = purchaseToken;
            this.purchaseDate = purchaseDate;
            this.purchaseState = purchaseState;
        }
    }

    /// <summary>
    /// Never produced by this stand-in (its store is Google Play-like); kept for the callers' casts.
    /// </summary>
    public class AppleInAppPurchaseReceipt : IPurchaseReceipt
    {
        public string productID { get; private set; }
        public DateTime purchaseDate { get; private set; }
        public string transactionID { get; private set; }
        public string originalTransactionIdentifier { get; private set; }
        public DateTime subscriptionExpirationDate { get; private set; }
        public DateTime cancellationDate { get; private set; }
        public int quantity { get; private set; }
    }

    public class IAPSecurityException : Exception
    {
        public IAPSecurityException(string message) : base(message)
        {
        }
    }

    public class CrossPlatformValidator
    {
        public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId)
        {
        }

        /// <summary>
        /// One GooglePlayReceipt (Purchased) for a receipt the stand-in store issued; any other
        /// receipt throws IAPSecurityException.
        /// </summary>
        public IPurchaseReceipt[] Validate(string unityIAPReceipt)
        {
            GooglePlayReceipt receipt;
            if (unityIAPReceipt == null || !UnityPurchasing.issued.TryGetValue(unityIAPReceipt, out receipt))
            {
                throw new IAPSecurityException("Receipt was not issued by the store");
            }
            return new IPurchaseReceipt[] { receipt };
        }
    }
}
