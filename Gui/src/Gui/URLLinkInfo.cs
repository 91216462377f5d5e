/*
 * Pairs a link's display text with its URL, both null until set; GetLinks fills one per Link.
 */
namespace Gui
{
	public class URLLinkInfo
	{		
		private string _displayText = null;
		private string _url = null;

		public URLLinkInfo()	{ }

		public string DisplayText	
		{
			get
			{
				return _displayText;
			}
			set
			{
				_displayText = value;
			}
		}

		public string Url 
		{
			get
			{
				return _url;
			}
			set
			{
				_url = value;
			}
		}
	}
}
