// Stand-in for the store plug-in (PaymentManager): no store here, so nothing is bought. paymeng
// asks for a product and the answer stays unpaid. Only a test's own call of reportpurchase makes
// it report a purchase of a product it was given, as the store's call back does (EV_PayFinished).
using System.Collections.Generic;

public class PaymentManager
{
    public static PaymentManager Instance = new PaymentManager();
    List<string> products = new List<string>();

    public void initProducts(List<string> ids) { products.AddRange(ids); }
    public void paymeng(string id) { }

    public void reportpurchase(string id)
    {
        if (products.Contains(id)) EventDispatcher.Broadcast<string>(EventName.EV_PayFinished, id);
    }
}
