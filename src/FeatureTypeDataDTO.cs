/*
 * Carries the bytes of a symbol image and their content type, each raising its own change
 * notification. FeatureTypeDTO exposes one instance of this class through its Data property.
 */
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class FeatureTypeDataDTO : ModelBase
    {
        private byte[] _symbolImage;
        private string _symbolImageContentType;

        public byte[] SymbolImage
        {
            get { return _symbolImage; }
            set { _symbolImage = value; RaisePropertyChanged(() => SymbolImage); }
        }

        /// <summary>
        /// The content type is stored on its own, and nothing here checks that it matches the bytes
        /// in SymbolImage.
        /// </summary>
        public string SymbolImageContentType
        {
            get { return _symbolImageContentType; }
            set { _symbolImageContentType = value; RaisePropertyChanged(() => SymbolImageContentType); }
        }
    }
}
