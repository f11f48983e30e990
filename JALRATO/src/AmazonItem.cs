using System.Collections.Generic;


namespace JALRATO
  {
  /// <summary>
  /// The fields every Amazon product carries, in a cart or in search results.
  /// </summary>
  public class AmazonItem
    {
    public string Title = "-";
    public string Price = "-";
    public string ASIN = "-";
    public string ProductGroup = "-";
    public string CurrencyCode = "-";
    public string Amount = "-";
    }

  /// <summary>
  /// One Item of an ItemSearch reply, with its links and images.
  /// </summary>
  public class SearchItem : AmazonItem
    {
    public string DetailPageURL = "-";
    public string TechnicalDetailsURL = "-";
    public string AddToWishlistURL = "-";
    public string TellAFriendURL = "-";
    public string AllCustomerReviewsURL = "-";
    public string AllOffersURL = "-";
    public string SmallImageURL = "-";
    public string MediumImageURL = "-";
    public string LargeImageURL = "-";
    public string SwatchImageURL = "-";
    public string ThumbnailImageURL = "-";
    public string TinyImageURL = "-";
    public string Manufacturer = "-";
    public List<string> Actors = new List<string>();
    }

  /// <summary>
  /// What every Amazon reply holds besides its items: validity and the request it answers.
  /// </summary>
  public class AmazonResponse
    {
    public bool IsValid;
    public string RequestId = "-";
    public string TimeStamp = "-";
    public Dictionary<string, string> Arguments = new Dictionary<string, string>();
    }
  }
