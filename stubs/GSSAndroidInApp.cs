// Plain stand-in for Android in-app billing (GSSAndroidInApp): answers unpaid; only a test's
// own call to AnswerPaid(true) makes it answer paid.
using UnityEngine;

namespace GSSAndroidInApp
{
    public interface IinAppPurchaseEvents
    {
        void PurchaseSuccessful(string SKU);
    }

    /// <summary>Answers unpaid: PurchaseSuccessful is never called unless a test has called
    /// AnswerPaid(true).</summary>
    public static class AndroidInAppPurchases
    {
        static bool paid;

        public static void AnswerPaid(bool value) { paid = value; }

        public static void PurchaseItem(string sku, IinAppPurchaseEvents listener)
        {
            Debug.Log("Purchase " + sku + (paid ? ": paid" : ": not paid"));
            if (paid) listener.PurchaseSuccessful(sku);
        }
    }
}
