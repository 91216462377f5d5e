/*
 * Holds the text read for one device entry of a compatibility report: description, caption, status
 * text, lowercase status code, note, class and type. Every field starts null and is set through
 * plain properties; only the note setter changes what it is given.
 */
using System;

namespace Gui
{
	public class Device
	{
		private string _description = null;
		private string _caption = null;
		private string _compatibleStatusText = null;
		private string _compatibleStatusCode = null;
		private string _note = null;

		private string _classOfDevice = null;
		private string _typeWithinClassOfDevice = null;

		public Device(string classOfDevice)
		{
			_classOfDevice = classOfDevice;
		}

		public Device()
		{
		}

		public string Description
		{
			get
			{
				return _description;
			}

			set
			{
				_description = value;
			}
		}

		public string Caption
		{
			get
			{
				return _caption;
			}

			set
			{
				_caption = value;
			}
		}

		public string CompatibleStatusText
		{
			get
			{
				return _compatibleStatusText;
			}

			set
			{
				_compatibleStatusText = value;
			}
		}

		public string CompatibleStatusCode
		{
			get
			{
				return _compatibleStatusCode;
			}

			set
			{
				_compatibleStatusCode = value;
			}
		}

		public string Note
		{
			get
			{
				return _note;
			}

			set
			{
				// An empty note is kept as is; any other note, e.g. "x", is stored as "  x" with
				// two leading spaces, and null becomes just the two spaces.
				if (String.Compare(value, "") == 0)
				{
					_note = value;
				}
				else
				{
					_note = "  " + value;
				}
			}
		}

		public string ClassOfDevice
		{
			get
			{
				return _classOfDevice;
			}

			set
			{
				_classOfDevice = value;
			}
		}

		public string TypeWithinClassOfDevice
		{
			get
			{
				return _typeWithinClassOfDevice;
			}

			set
			{
				_typeWithinClassOfDevice = value;
			}
		}
	}
}
