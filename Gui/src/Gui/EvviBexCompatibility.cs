/*
 * Loads a compatibility response XML document once and answers queries on it with XPath lookups:
 * overall and per-element compatibility, display names, notes, child texts, device lists, links
 * and the report version. Status attributes are lowercased and mapped by
 * InterpretCompatibleStatus, where "yes" and "next" give Yes, "no" gives No and anything else
 * Likely. Most single-value lookups take the first match anywhere in the document and return a
 * fixed fallback when there is none.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Gui
{
	public class EvviBexCompatibility
	{
		private System.Xml.XmlDocument compatibilityResponse = null;

		public EvviBexCompatibility(string responseLocation)
		{
			compatibilityResponse = new XmlDocument();
			// With no resolver, Load does not fetch external resources such as DTDs that the
			// document refers to.
			compatibilityResponse.XmlResolver = null;
			string location = null;

			// "NA" selects response.xml in the current working directory; any other value is
			// loaded as the given path or URI.
			if (string.Compare(responseLocation, "NA") == 0)
			{
				location = "./response.xml";
			}
			else
			{
				location = responseLocation;
			}
           
			try
			{
                compatibilityResponse.Load(location);
			}
			catch(XmlException ex)
			{
				// Failures are wrapped with a prefix that tells malformed XML apart from other
				// errors such as a missing file, and the original is kept as the inner exception.
				throw new XmlException("XML format error on load of compatibility response. " + ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new Exception("Unable to load compatibility response. " + ex.Message, ex);
			}

		
		}

		public TelviLio.eEvviBexCompatible GetOverallCompatibility(ref string actualText)
		{
			// Reset first, so callers get "" whenever no matching element exists.
			actualText = "";

			XmlNode overallCompatibility = compatibilityResponse.SelectSingleNode("//Overall/EvviBexCompatibility");
			if(overallCompatibility!=null)
			{
				actualText = overallCompatibility.InnerText;
				// A EvviBexCompatibility element without a status attribute throws a
				// NullReferenceException here.
				string overallState = overallCompatibility.Attributes["status"].InnerText.ToLower();
				return(InterpretCompatibleStatus(overallState));
		
			}

			return TelviLio.eEvviBexCompatible.Yes;   // default to YES
		}


		/// <summary>
		/// Same as the overall check, for the first EvviBexCompatibility under any element with the
		/// given name; a missing element also counts as compatible.
		/// </summary>
		public TelviLio.eEvviBexCompatible GetCompatibility(string nameOfParentTag, ref string actualText)
		{		

			actualText = "";


			// nameOfParentTag is put into the XPath as given, so it must be a plain element name.
			XmlNode hostCompat = compatibilityResponse.SelectSingleNode("//" + nameOfParentTag + "/EvviBexCompatibility");
			if(hostCompat!=null)
			{
				actualText = hostCompat.InnerText;
				string hostState = hostCompat.Attributes["status"].InnerText.ToLower();
				return(InterpretCompatibleStatus(hostState));
			}

			return TelviLio.eEvviBexCompatible.Yes;   // default to YES
		}

		public string GetCategoryDisplayText(string categoryTag)
		{			
			XmlNode displayname = compatibilityResponse.SelectSingleNode("//" + categoryTag + "/DisplayName");
			if(displayname!=null)
			{
				return (displayname.InnerText);
			}

			// Fallback label when no DisplayName is found under the category.
			return "Category";
		}


		
		public string GetTagNote(string nameOfParentTag)
		{
			XmlNode note = compatibilityResponse.SelectSingleNode("//" + nameOfParentTag + "/Note");
			if(note!=null)
			{
				return(note.InnerText);
				
			}

			return "";
		}
		
		public string GetInnerTextOfNameTagUnder(string nameOfParentTag)
		{
			XmlNode name = compatibilityResponse.SelectSingleNode("//" + nameOfParentTag + "/Name");
			if(name!=null)
			{
				return(name.InnerText);
				
			}

			return "";



		}



		public string GetTagChildInnerText(string nameOfParentTag, string nameOfChildTag)
		{
			XmlNode child = compatibilityResponse.SelectSingleNode("//" + nameOfParentTag + "/" + nameOfChildTag);
			if(child!=null)
			{
				return(child.InnerText);				
			}

			return "";

		}

		//=====================
		// Device Construction
		//=====================

		public IList<Device> GetDevices(string nameOfParentTag, string nameOfChildTag)
		{					
			List<Device> devices = new List<Device>();

			XmlNodeList deviceList;
			deviceList = null;
							
			// An empty child tag selects Device elements directly under the parent (//P/Device);
			// otherwise one level deeper (//P/C/Device).
			if(String.Compare(nameOfChildTag, "") == 0)
			{
				deviceList = compatibilityResponse.SelectNodes("//" + nameOfParentTag + "/Device");
			}
			else
			{
				deviceList = compatibilityResponse.SelectNodes("//" + nameOfParentTag + "/" + nameOfChildTag + "/Device");
			}

			Device newDevice = null;
			
			foreach(XmlNode xmlParent in deviceList)
			{
				// Each device takes the parent tag name as its class, even when it was found under
				// a child tag.
				newDevice = new Device(nameOfParentTag);


				// Unknown children are ignored, and a repeated child overwrites the earlier value,
				// so the last one read wins.
				foreach(XmlNode node in xmlParent.ChildNodes)
				{
					if(node.LocalName == "Description")
					{
						newDevice.Description = node.InnerText;
					}
					else if(node.LocalName == "Caption")
					{
						newDevice.Caption = node.InnerText;
					}
					else if(node.LocalName == "Note")
					{
						newDevice.Note = node.InnerText;
					}
					else if(node.LocalName == "EvviBexCompatibility")
					{
						newDevice.CompatibleStatusText = node.InnerText;
						// Stored lowercased so it matches the codes InterpretCompatibleStatus
						// compares against.
						newDevice.CompatibleStatusCode = node.Attributes["status"].InnerText.ToLower();
					}
					else if(node.LocalName == "Type")
					{
						newDevice.TypeWithinClassOfDevice = node.InnerText;
					}
				}

				devices.Add(newDevice);
			}	

			return devices;
		}
				
	

		
		public TelviLio.eEvviBexCompatible InterpretCompatibleStatus(string statusCode)
		{
			// The comparison is case-sensitive, so an unlowered "Yes", or null, falls through to
			// Likely.
			if((String.Compare(statusCode, "yes") == 0) ||
				(String.Compare(statusCode, "next") == 0))
			{				
				return (TelviLio.eEvviBexCompatible.Yes);					

			}
			else if (String.Compare(statusCode, "no") == 0)
			{
				return (TelviLio.eEvviBexCompatible.No);
			}
			else
			{
				return (TelviLio.eEvviBexCompatible.Likely);
			}
				
		}

		private TelviLio.eEvviBexCompatible InterpretCompatibleStatus(XmlNode node)
		{		
			// Reads and lowercases the node's status attribute, then maps it through the string
			// overload.
			string statusCode = node.Attributes["status"].InnerText.ToLower();

			return InterpretCompatibleStatus(statusCode);
		}

		//=====================
		// Links Construction
		//=====================
		public IList<URLLinkInfo> GetLinks()
		{
			List<URLLinkInfo> linkList = new List<URLLinkInfo>();
			
			URLLinkInfo newLink = null;
			
			// Each Link under any Links element becomes one entry; a Link missing Url or Text
			// leaves that property null.
			foreach(XmlNode xmlParent in compatibilityResponse.SelectNodes("//Links/Link"))
			{
				newLink = new URLLinkInfo();

				foreach(XmlNode node in xmlParent.ChildNodes)
				{
					if(node.LocalName == "Url")
					{
						newLink.Url = node.InnerText;
					}
					else if(node.LocalName == "Text")
					{
						newLink.DisplayText = node.InnerText;
					}
				}

				linkList.Add(newLink);
			}
			
			return linkList;


		}



		// version 
		public string GetCompatiblityServerVersion()
		{		

			// Only a EvviBexReadyReport root is looked at; a missing root or an empty version gives
			// "0.0.0".
			XmlNode version = compatibilityResponse.SelectSingleNode("/EvviBexReadyReport");
			if(version !=null)
			{				
				// The version attribute is read from the root and lowercased before the empty
				// check.
				string actualText = version.Attributes["version"].InnerText.ToLower();		

				if(String.IsNullOrEmpty(actualText))
				{
					return "0.0.0";
				}
				else
				{
					return actualText;
				}

			}

			return "0.0.0";
		}
	}
}
