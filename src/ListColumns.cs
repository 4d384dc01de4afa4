/*
 * Holds one row of values as plain get/set properties over private fields (a number, several
 * strings and several Images), with no checks or conversions on what is stored.
 */
namespace HEICConverterWizard
{
    using System.Drawing;

    public class ListColumns
    {
        //Property variables and getters and setter
        private int no;
        /// <summary>
        /// No is an int, so an unset row reads 0, while unset string and Image properties read
        /// null.
        /// </summary>
        public int No { get { return this.no; } set { this.no = value;} }
        private string statusCode;
        /// <summary>
        /// Status_Code is kept as text, and it has no Image partner.
        /// </summary>
        public string Status_Code { get { return this.statusCode; } set { this.statusCode = value;} }
        private string link;
        public string Link { get { return this.link; } set { this.link = value;} }
        private string sourceUrl;
        public string Source_URL { get { return this.sourceUrl; } set { this.sourceUrl = value;} }
        private string noFollowLink;
        public string NoFollow_Link { get { return this.noFollowLink; } set { this.noFollowLink = value;} }
        private Image imageLink;
        /// <summary>
        /// The setter stores the reference it is given, not a copy of the Image.
        /// </summary>
        public Image ImageLink { get { return this.imageLink; } set { this.imageLink = value;} }
        private string indexable;
        public string Indexable { get { return this.indexable; } set { this.indexable = value;} }
        private string target;
        public string Target { get { return this.target; } set { this.target = value;} }
        private Image imageSourceUrl;
        /// <summary>
        /// Each Image property from here down is named after the string property above it.
        /// </summary>
        public Image ImageSource_URL { get { return this.imageSourceUrl; } set { this.imageSourceUrl = value;} }
        private Image imageNoFollowLink;
        public Image ImageNoFollow_Link { get { return this.imageNoFollowLink; } set { this.imageNoFollowLink = value;} }
        private Image imageIndexable;
        public Image ImageIndexable { get { return this.imageIndexable; } set { this.imageIndexable = value;} }
        private Image imageTarget;
        public Image ImageTarget { get { return this.imageTarget; } set { this.imageTarget = value;} }
    }
}
