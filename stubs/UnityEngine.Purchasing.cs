// Stand-in for Unity IAP and the app store behind it, which can't run here: the types that Purchaser uses, under
// their real names. The store initializes with the products it is given and answers every purchase as unpaid; only
// a test's own call sets it to paid or gives a product a price.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
  public enum ProductType { Consumable, NonConsumable }
  public enum InitializationFailureReason { NoProductsAvailable }
  public enum PurchaseFailureReason { PaymentDeclined }
  public enum PurchaseProcessingResult { Complete }

  public interface IPurchasingModule { }
  public interface IExtensionProvider { }

  public interface IStoreListener
  {
    void OnInitialized(IStoreController controller, IExtensionProvider extensions);
    void OnInitializeFailed(InitializationFailureReason error);
    PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
    void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
  }

  public interface IStoreController
  {
    ProductCollection products { get; }
    void InitiatePurchase(Product product);
  }

  public class StandardPurchasingModule : IPurchasingModule
  {
    /// <summary>
    /// Set by tests only: whether the store answers paid, and its prices by product id.
    /// </summary>
    public static bool paid;
    public static Dictionary<string, string> prices = new();

    public static StandardPurchasingModule Instance()
    {
      return new StandardPurchasingModule();
    }
  }

  public class ConfigurationBuilder
  {
    internal List<Product> products = new();

    public static ConfigurationBuilder Instance(IPurchasingModule module)
    {
      return new ConfigurationBuilder();
    }

    public ConfigurationBuilder AddProduct(string id, ProductType type)
    {
      products.Add(new Product
      {
        definition = new ProductDefinition { id = id },
        metadata = new ProductMetadata { localizedPriceString = StandardPurchasingModule.prices.GetValueOrDefault(id, "") }
      });
      return this;
    }
  }

  public class ProductDefinition
  {
    public string id;
  }

  public class ProductMetadata
  {
    public string localizedPriceString;
  }

  public class Product
  {
    public ProductDefinition definition;
    public ProductMetadata metadata;
  }

  public class PurchaseEventArgs
  {
    public Product purchasedProduct;
  }

  public class ProductCollection
  {
    public Product[] all;

    public Product WithID(string id)
    {
      return Array.Find(all, product => product.definition.id == id);
    }
  }

  public static class UnityPurchasing
  {
    public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
    {
      var store = new Store { listener = listener, products = new ProductCollection { all = builder.products.ToArray() } };
      listener.OnInitialized(store, store);
    }

    class Store : IStoreController, IExtensionProvider
    {
      public IStoreListener listener;
      public ProductCollection products { get; set; }

      public void InitiatePurchase(Product product)
      {
        if (StandardPurchasingModule.paid)
          listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
        else
          listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
      }
    }
  }
}
