/*
 * The popup shown while a purchase is being processed (ServerManager.ShowPurchaseProcessPopup).
 * It behaves as ProcessDoingCtl: if it is still up after 15 seconds it hides itself and tells the
 * player that the network failed.
 */
public class PurchaseProcessDoingCtl : ProcessDoingCtl
{
}
