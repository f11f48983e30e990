/*
 * Defines an ordinal string comparer and a cart item record whose text fields all default to the
 * "-" placeholder. CartItem extends AmazonItem, and both its constructor and Clear set the
 * inherited and the own fields back to "-". ToString then renders every field as a labelled line.
 */
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;


namespace JALRATO
  {
//Comparer for parameters
  class ParamComparer : IComparer<string>
   {
   public int Compare(string p1, string p2)
      {
               // Ordinal comparison goes by UTF-16 code units and ignores culture, so uppercase
               // sorts before lowercase, for example "Z" before "a".
               return string.CompareOrdinal(p1, p2);
      }
  }
  
  public class CartItem:AmazonItem  
    {
    public string ImageURL="-"; 
    public string Id = "-"; //This is hidden ID field send by Amazon for web requests
    public string MerchantId = "-";
    public string SellerId = "-";
    public string SellerNickname = "-";
    public string Quantity = "-";
    public string TotalCurrencyCode = "-";
    public string TotalPrice = "-";
    public string TotalFormattedPrice = "-";
     
    
    
     /// <summary>
     /// Sets the inherited fields (Title, Price, ASIN, ProductGroup, CurrencyCode, Amount) to "-"
     /// as well, so no field starts as null.
     /// </summary>
     public CartItem()
        {
            Title = "-";
            ImageURL = "-";
            Price = "-";
            ASIN = "-";
            Id = "-";
            MerchantId = "-";
            SellerId = "-";
            SellerNickname = "-";
            Quantity = "-";
            ProductGroup = "-";
            CurrencyCode = "-";
            Amount = "-";
            TotalCurrencyCode = "-";
            TotalPrice = "-";
            TotalFormattedPrice = "-";
        }
        
          /// <summary>
          /// Repeats the constructor's list, so a new field must be added here, in the constructor
          /// and in ToString.
          /// </summary>
          public void Clear()
        {
            Title = "-";
            ImageURL = "-";
            Price = "-";
            ASIN = "-";
            Id = "-";
            MerchantId = "-";
            SellerId = "-";
            SellerNickname = "-";
            Quantity = "-";
            ProductGroup = "-";
            CurrencyCode = "-";
            Amount = "-";
            TotalCurrencyCode = "-";
            TotalPrice = "-";
            TotalFormattedPrice = "-";
        }
        
    /// <summary>
    /// Lines are joined with "\n" and have no trailing newline, so an untouched item prints "Title:
    /// -" and so on.
    /// </summary>
    public override string ToString()
    {
       return  "Title: " + Title + 
          "\nImageURL: " + ImageURL + 
        "\nPrice: " + Price + 
        "\nASIN: " + ASIN +
        "\nId: " + Id +
        "\nMerchantId: " + MerchantId +
        "\nSellerId: " + SellerId +
        "\nSellerNickname: " + SellerNickname +
        "\nQuantity: " + Quantity +
        "\nProductGroup: " + ProductGroup +
        "\nCurrencyCode: " + CurrencyCode +
        "\nAmount: " + Amount +
        "\nTotalCurrencyCode: " + TotalCurrencyCode +
        "\nTotalPrice: " + TotalPrice +
        "\nTotalFormattedPrice: " + TotalFormattedPrice;
    }
    }
  }
