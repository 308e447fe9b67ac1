/*
 * Declares internal callbacks for each restored product and for overall restore success or
 * failure.
 */
namespace DRARITEC.Purchasing
{
    interface IRestoreListener
    {
        void PurchaseRestored(IProduct product);
        void RestoreSucceeded();
        void RestoreFailed();
    }
}
