/*
 * Links the store to the Purchases.list entries by matching each entry's title with a store
 * product id. Start registers every entry as a consumable or non-consumable product and
 * initializes the store. OnInitialized keeps the controller and passes each product's localized
 * price to its entry, while a failed init calls FailInit on every entry. BuyProductID starts a
 * purchase, and the store's answer reaches the matching entry's Success or Fail.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

namespace Dordevel.Purchasing
{
  public class Purchaser : MonoBehaviour, IStoreListener
  {
    IStoreController controller;

    void Start()
    {
      var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
      foreach (var purchase in Purchases.list)
        builder.AddProduct(purchase.title, purchase.consumable ? ProductType.Consumable : ProductType.NonConsumable);
      UnityPurchasing.Initialize(this, builder);
    }

    public void BuyProductID(string productId)
    {
      // The controller is null until OnInitialized runs, so a purchase made before that, or with
      // an unknown id, goes straight to the entry's Fail.
      var product = controller?.products.WithID(productId);
      if (product != null)
        controller.InitiatePurchase(product);
      else
        Find(productId)?.Fail();
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
      this.controller = controller;
      foreach (var product in controller.products.all)
        Find(product.definition.id).SetPrice(product.metadata.localizedPriceString);
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
      foreach (var purchase in Purchases.list)
        purchase.FailInit();
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
      Find(e.purchasedProduct.definition.id).Success();
      return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
      Find(product.definition.id).Fail();
    }

    static Purchases.Purchase Find(string productId)
    {
      // Gives null when no title equals the id; with duplicate titles the first entry wins.
      return Array.Find(Purchases.list, purchase => purchase.title == productId);
    }
  }
}
