/*
 * Parses an XML item-search reply from a stream into the request fields inherited from
 * AmazonResponse, plus result and page totals and one SearchItem per Item element. The constructor
 * creates the empty list and then calls ProcessResponse. ProcessResponse loads the whole document
 * with external resolution turned off and checks the first IsValid element before reading anything
 * else. Every exception is caught and written to the console, so a caller gets an object whose
 * fields may be only partly filled instead of an error.
 */
using System;
using System.Xml;
using System.IO;
using System.Web;
using System.Security.Cryptography;
using System.Collections;
using System.Collections.Generic;

namespace JALRATO
{
	public class ItemSearchResponse : AmazonResponse
	{
		public List<SearchItem> items;
		public int TotalPages;
		public int TotalResults;

		public ItemSearchResponse(Stream response)
		{
			// The list is created before parsing, so it is empty but not null when parsing stops
			// early or the reply is invalid.
			items = new List<SearchItem>();
			ProcessResponse(response);
		}

		void ProcessResponse(Stream response)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(response);

				// Only the first IsValid element anywhere in the document counts, and its text
				// must be exactly "True"; "true" or a missing element leads to the invalid branch.
				XmlNodeList ValidNodeList = doc.GetElementsByTagName("IsValid");

				if (ValidNodeList.Count > 0 && ValidNodeList[0].InnerXml == "True")
				{
					this.IsValid = true;

					XmlNodeList OperationRequestNodeList =
						doc.GetElementsByTagName("OperationRequest");

					for (int i = 0; i < OperationRequestNodeList.Count; i++)
					{
						XmlNode node = OperationRequestNodeList[i];

						foreach (XmlNode childNode in node.ChildNodes)
						{
							switch (childNode.Name)
							{
								case "RequestId": this.RequestId = childNode.InnerText; break;
								case "Arguments":

									// This search covers the whole document, not just this
									// Arguments node, so every OperationRequest element re-reads
									// the same arguments.
									XmlNodeList ArgNodeList =
										doc.GetElementsByTagName("Argument");

									// These are set once, outside the loop, so an Argument without
									// a Value attribute reuses the previous one's value. For
									// example, Name="A" Value="1" followed by Name="B" stores 1
									// under B.
									string NodeName = "-", NodeValue = "-";

									for (int j = 0; j < ArgNodeList.Count; j++)
									{
										XmlNode argNode = ArgNodeList[j];

										for (int k = 0; k < argNode.Attributes.Count; k++)
										{
											switch (argNode.Attributes[k].Name)
											{
												case "Name": NodeName = argNode.Attributes[k].InnerText; break;
												case "Value": NodeValue = argNode.Attributes[k].InnerText; break;
											}
										}

										if (NodeName == "Timestamp")
										{
											this.TimeStamp = NodeValue;
										}

										this.Arguments[NodeName] = NodeValue;
									}

									break;
							}
						}
					}

					//get basic info
					XmlNodeList TotalResultNodeList = doc.GetElementsByTagName("TotalResults");
					// Only the first TotalResults element is read. If it is missing, the null node
					// throws and the catch stops parsing, which leaves TotalPages and items unset.
					// Non-numeric text throws the same way.
					XmlNode TotalResultNode = TotalResultNodeList[0];
					this.TotalResults = Convert.ToInt32(TotalResultNode.InnerXml);

					XmlNodeList TotalPagesNodeList = doc.GetElementsByTagName("TotalPages");
					XmlNode TotalPagesNode = TotalPagesNodeList[0];
					this.TotalPages = Convert.ToInt32(TotalPagesNode.InnerXml);

					// The variable is reused to hold every Item element in the document. Each one
					// becomes one SearchItem, even when none of its children match a case.
					OperationRequestNodeList = doc.GetElementsByTagName("Item");

					for (int i = 0; i < OperationRequestNodeList.Count; i++)
					{
						XmlNode node = OperationRequestNodeList[i];

						SearchItem item = new SearchItem();

						foreach (XmlNode childNode in node.ChildNodes)
						{
							switch (childNode.Name)
							{
								case "ASIN": item.ASIN = childNode.InnerXml; break;
								case "DetailPageURL": item.DetailPageURL = childNode.InnerXml; break;
								case "ItemLinks":

									XmlNodeList ItemLinksNodeList =
										childNode.ChildNodes;

									for (int j = 0; j < ItemLinksNodeList.Count; j++)
									{
										XmlNode itemLinkNode = ItemLinksNodeList[j];

										foreach (XmlNode itemLinkChildNode in itemLinkNode.ChildNodes)
										{
											// The child's text is treated as a link description,
											// and the URL is read from its next sibling, so the
											// description must come before the URL. A matching
											// description with no following sibling throws and
											// ends all further parsing.
											switch (itemLinkChildNode.InnerText)
											{
												case "Technical Details":
													item.TechnicalDetailsURL =
														itemLinkChildNode.NextSibling.InnerText;
													break;
												case "Add To Wishlist":
													item.AddToWishlistURL =
														itemLinkChildNode.NextSibling.InnerText;
													break;
												case "Tell A Friend":
													item.TellAFriendURL =
														itemLinkChildNode.NextSibling.InnerText;
													break;
												case "All Customer Reviews":
													item.AllCustomerReviewsURL =
														itemLinkChildNode.NextSibling.InnerText;
													break;
												case "All Offers":
													item.AllOffersURL =
														itemLinkChildNode.NextSibling.InnerText;
													break;
											}
										}
									}

									break;
								case "SmallImage":
									// If an image has several URL children, the last one wins.
									foreach (XmlNode grandChildNode in childNode.ChildNodes)
									{
										if (grandChildNode.Name == "URL")
										{
											item.SmallImageURL = grandChildNode.InnerText;
										}
									}

									break;
								case "MediumImage":
									foreach (XmlNode grandChildNode in childNode.ChildNodes)
									{
										if (grandChildNode.Name == "URL")
										{
											item.MediumImageURL = grandChildNode.InnerText;
										}
									}

									break;
								case "LargeImage":
									foreach (XmlNode grandChildNode in childNode.ChildNodes)
									{
										if (grandChildNode.Name == "URL")
										{
											item.LargeImageURL = grandChildNode.InnerText;
										}
									}

									break;
								case "ImageSets":

									// Each image set overwrites the previous one, so the URLs from
									// the last set remain. InnerXml keeps escaped text, so "&"
									// stays "&amp;", unlike the InnerText used elsewhere.
									for (int j = 0; j < childNode.ChildNodes.Count; j++)
									{
										XmlNode imageSetNode = childNode.ChildNodes[j];

										foreach (XmlNode imageSetChildNode in imageSetNode.ChildNodes)
										{
											switch (imageSetChildNode.Name)
											{
												case "SwatchImage":
													item.SwatchImageURL = imageSetChildNode.FirstChild.InnerXml;
													break;
												case "ThumbnailImage":
													item.ThumbnailImageURL = imageSetChildNode.FirstChild.InnerXml;
													break;
												case "TinyImage":
													item.TinyImageURL = imageSetChildNode.FirstChild.InnerXml;
													break;
											}
										}
									}

									break;
								case "ItemAttributes":

									for (int j = 0; j < childNode.ChildNodes.Count; j++)
									{
										XmlNode itemAttributeNode = childNode.ChildNodes[j];

										switch (itemAttributeNode.Name)
										{
											// Every Actor element is appended, while each other
											// attribute overwrites any earlier value.
											case "Actor": item.Actors.Add(itemAttributeNode.InnerText); break;
											case "Manufacturer": item.Manufacturer = itemAttributeNode.InnerText; break;
											case "ProductGroup": item.ProductGroup = itemAttributeNode.InnerText; break;
											case "Title": item.Title = itemAttributeNode.InnerText; break;
										}
									}

									break;
								case "OfferSummary":

									foreach (XmlNode grandChildNode in childNode.ChildNodes)
									{
										// Only the lowest new price is read; Amount and
										// CurrencyCode are kept as raw text, and Price takes the
										// formatted string.
										if (grandChildNode.Name == "LowestNewPrice")
										{
											foreach (XmlNode grandGrandChildNode in grandChildNode.ChildNodes)
											{
												switch (grandGrandChildNode.Name)
												{
													case "Amount": item.Amount = grandGrandChildNode.InnerText; break;
													case "CurrencyCode": item.CurrencyCode = grandGrandChildNode.InnerText; break;
													case "FormattedPrice": item.Price = grandGrandChildNode.InnerText; break;
												}
											}
										}
									}

									break;
							}
						}

						this.items.Add(item);
					}
				}
				else
				{
					// Nothing else is parsed here, so the totals stay 0 and items stays empty.
					Console.WriteLine("Invalid Request!");
				}

			}
			catch (Exception e)
			{
				// The exception is swallowed after logging, so the constructor still returns
				// normally.
				Console.WriteLine("Caught Exception: " + e.Message);
				Console.WriteLine("Stack Trace: " + e.StackTrace);
			}
		}
	}
}
