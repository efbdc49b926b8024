// Stand-in for Unity IAP (UnityEngine.Purchasing): the store initializes only while the device is online, prices come from
// Services.Prices, and a purchase is declined (unpaid) unless a test's own call set Services.ApprovePurchases.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable = 0, NonConsumable = 1, Subscription = 2 }
	public enum PurchaseProcessingResult { Complete = 0, Pending = 1 }
	public enum InitializationFailureReason { PurchasingUnavailable = 0, NoProductsAvailable = 1, AppNotKnown = 2 }
	public enum PurchaseFailureReason { PurchasingUnavailable = 0, ProductUnavailable = 2, UserCancelled = 4, PaymentDeclined = 5, Unknown = 7 }

	public interface IExtensionProvider { }
	public interface IPurchasingModule { }

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
	}

	public class ProductDefinition
	{
		public string id { get; internal set; }
		public ProductType type { get; internal set; }
	}

	public class ProductMetadata
	{
		public string localizedPriceString { get; internal set; }
	}

	public class Product
	{
		public ProductDefinition definition { get; internal set; }
		public ProductMetadata metadata { get; internal set; }
		public bool availableToPurchase { get; internal set; }
	}

	public class ProductCollection
	{
		internal readonly List<Product> all = new List<Product>();
		public Product WithID(string id) => all.FirstOrDefault(p => p.definition.id == id);
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct { get; internal set; }
	}

	public class StandardPurchasingModule : IPurchasingModule
	{
		public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
	}

	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) => new ConfigurationBuilder();
		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			products.Add(new ProductDefinition { id = id, type = type });
			return this;
		}
	}

	public static class UnityPurchasing
	{
		class Store : IStoreController, IExtensionProvider
		{
			internal IStoreListener listener;
			public ProductCollection products { get; } = new ProductCollection();

			public void InitiatePurchase(Product product)
			{
				Engine.Print("[store] purchase of " + product.definition.id + " for " + product.metadata.localizedPriceString);
				// Availability is not checked here: a product with no price still reaches the paid
				// or declined branch, where Unity IAP would fail it as unavailable.
				if (Services.ApprovePurchases)
				{
					Services.Show("[store] " + product.definition.id + " paid");
					// The result ProcessPurchase returns is ignored in this stub, unlike Unity
					// IAP, which keeps a purchase answered Pending and delivers it again later.
					listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
				}
				else
				{
					Services.Show("[store] " + product.definition.id + " not paid: purchase failed");
					listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
				}
			}
		}


		/// <summary>Offline, the store stays uninitialized and calls nothing back.</summary>
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			if (!Services.Online)
			{
				Engine.Print("[store] offline: not initialized");
				return;
			}
			var store = new Store { listener = listener };
			foreach (var d in builder.products)
			{
				bool priced = Services.Prices.TryGetValue(d.id, out var price);
				store.products.all.Add(new Product { definition = d, metadata = new ProductMetadata { localizedPriceString = price ?? "" }, availableToPurchase = priced });
			}
			Engine.Print("[store] initialized");
			listener.OnInitialized(store, store);
		}
	}
}
