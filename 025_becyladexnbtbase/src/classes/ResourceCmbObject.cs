/*
 * Combo-box items that show translated text. ToString asks the translation resource service for
 * the text of the wrapped enum value or resource item. It falls back to the base CmbObject text
 * when no service was given or the lookup returns null.
 */
using System;
using System.Text;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.nbtbase.classes
{
	public class ResourceCmbObjectEnum<T> : CmbObject where T : Enum
	{
		public T DataObject { get; }
		private ITranslationResourceService TranslationResourceService { get; set; }

		public ResourceCmbObjectEnum(int index, string name, T dataObject, ITranslationResourceService resourceService) : base(index, name)
		{
			DataObject = dataObject;
			TranslationResourceService = resourceService;
		}

		public override string ToString()
		{
			if (TranslationResourceService == null)
			{
				return base.ToString();
			}

			// The third argument is passed as null; a null result falls through to the base text.
			string text = EnumEx.GetResourceString(DataObject, TranslationResourceService, null);
			if (text != null)
			{
				return text;
			}

			return base.ToString();
		}
	}

	public class ResourceCmbObjectT<T> : CmbObject where T : IResourceItem
	{
		public T DataObject { get; }
		/// <summary>
		/// Set only by the constructor that takes a prefix; when set, the shown text is the prefix,
		/// a space, then the translation.
		/// </summary>
		private string Prefix { get; set; }
		private ITranslationResourceService TranslationResourceService { get; set; }

		public ResourceCmbObjectT(int index, string name, T dataObject, ITranslationResourceService resourceService) : base(index, name)
		{
			DataObject = dataObject;
			TranslationResourceService = resourceService;
		}

		public ResourceCmbObjectT(int index, string name, T dataObject, ITranslationResourceService resourceService, string prefix) : base(index, name)
		{
			DataObject = dataObject;
			Prefix = prefix;
			TranslationResourceService = resourceService;
		}

		public ResourceCmbObjectT(int index, string name, bool separator, T dataObject, ITranslationResourceService resourceService) : base(index, name, separator)
		{
			DataObject = dataObject;
			TranslationResourceService = resourceService;
		}

		public override string ToString()
		{
			if (TranslationResourceService == null)
			{
				return base.ToString();
			}

			// The resource manager is chosen by the item's ResourceLocation and the key is its
			// TranslationId.
			string text = TranslationResourceService.GetResourceManager(DataObject.ResourceLocation).GetString(DataObject.TranslationId);
			if (text != null)
			{
				if (Prefix != null)
				{
					return Prefix + " " + text;
				}

				return text;
			}

			return base.ToString();
		}
	}
}
