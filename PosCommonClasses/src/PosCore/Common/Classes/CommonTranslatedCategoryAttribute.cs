using System.ComponentModel;
namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Custom category attribute containing script-related category data
    /// </summary>
    public class CommonTranslatedCategoryAttribute : CategoryAttribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="category">Category text</param>
        public CommonTranslatedCategoryAttribute(string category) : base(category)
        {
            // Starts equal to the text passed to the base attribute. The DefaultText setter can
            // replace it later.
            m_defaultText = category;
        }

        /// <summary>
        /// String ID of category text
        /// </summary>
        public string CategoryStringID
        {
            set
            {
                m_categoryStringID = value;
            }
            get
            {
                return m_categoryStringID;
            }
        }
        /// <summary>
        /// Category sorting order
        /// </summary>
        public int Order
        {
            set
            {
                m_order = value;
            }
            get
            {
                return m_order;
            }
        }

        /// <summary>
        /// Default category text to override current category base text
        /// </summary>
        public string DefaultText
        {
            set
            {
                m_defaultText = value;
            }
            get
            {
                return m_defaultText;
            }
        }

        /// <summary>
        /// Returns the resource string, with leading tabs for order purpose
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string GetDisplayString(string value)
        {
            // Prepends 50 minus Order tab characters so that a plain text sort puts lower Order
            // values first. For example, Order 2 gives 48 tabs.
            string rt = null;
            if (value != null)
            {
                // insert tabs at the front so that categories are displayed in order.
                rt = new string('\t', 50 - m_order) + value;
            }
            // Returns null when value is null.
            return rt;
        }

        #region Private member

        private string m_categoryStringID = string.Empty;
        private int m_order;
        private string m_defaultText;

        #endregion
    }

}
