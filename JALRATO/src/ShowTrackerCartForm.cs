/*
 * Declares result values for cart and item actions, each including None.
 */
using System.Windows.Forms;


namespace JALRATO
{
  public enum CartResult {Continue, Checkout, Clear, None};
  public enum ItemResult {Buy, AddToCart, RemoveFromCart, ViewAtAmazon, None};
}
