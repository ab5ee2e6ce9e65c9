// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.DM.Class): the small images shown for documents,
// drawn here as coloured 16x16 tiles with a letter.
using System.Collections.Generic;
using System.Drawing;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;

namespace VALNEVIK.KM.UI.CommonUI.DM.Class
{
    internal static class DMImageMaker
    {
        private static readonly Dictionary<string, Image> _cache = new Dictionary<string, Image>();

        public static Image Make(string letter, Color color)
        {
            string key = letter + color.ToArgb();
            Image image;
            if (!_cache.TryGetValue(key, out image))
            {
                Bitmap bitmap = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(bitmap))
                using (Font font = new Font(FontFamily.GenericSansSerif, 7f, FontStyle.Bold))
                using (SolidBrush brush = new SolidBrush(color))
                {
                    g.FillRectangle(brush, 1, 1, 14, 14);
                    g.DrawString(letter, font, Brushes.White, 2, 2);
                }
                image = bitmap;
                _cache[key] = image;
            }
            return image;
        }
    }

    public static class DMCommonImages
    {
        public static Image Image_Approval_Approved { get { return DMImageMaker.Make("A", Color.Green); } }
        public static Image Image_Approval_AwaitingApproval { get { return DMImageMaker.Make("W", Color.Orange); } }
        public static Image Image_Approval_InProgress { get { return DMImageMaker.Make("P", Color.SteelBlue); } }
        public static Image Image_Approval_Rework { get { return DMImageMaker.Make("R", Color.Firebrick); } }
        public static Image Image_Approval_ViewStatus { get { return DMImageMaker.Make("S", Color.SlateGray); } }
        public static Image Image_BlackCloud { get { return DMImageMaker.Make("O", Color.Black); } }
        public static Image Image_GreyCloud { get { return DMImageMaker.Make("O", Color.Gray); } }
        public static Image Image_Copy { get { return DMImageMaker.Make("C", Color.DarkCyan); } }
        public static Image Image_DocCheckedOut { get { return DMImageMaker.Make("✓", Color.ForestGreen); } }
        public static Image Image_DocCheckedOutByOther { get { return DMImageMaker.Make("✓", Color.Crimson); } }
        public static Image Image_LinkStatus { get { return DMImageMaker.Make("L", Color.MediumPurple); } }
        public static Image Image_MarkAsSent { get { return DMImageMaker.Make("M", Color.Teal); } }
        public static Image Image_OnlineFileDeleted { get { return DMImageMaker.Make("X", Color.DimGray); } }
        public static Image Image_RowError { get { return DMImageMaker.Make("!", Color.Red); } }
        public static Image Image_Signed { get { return DMImageMaker.Make("S", Color.DarkGreen); } }
    }

    public static class DMDocTypeImages
    {
        public static Image Image_DocType_Word { get { return DMImageMaker.Make("W", Color.RoyalBlue); } }
        public static Image Image_DocType_Excel { get { return DMImageMaker.Make("X", Color.SeaGreen); } }
        public static Image Image_DocType_Powerpoint { get { return DMImageMaker.Make("P", Color.OrangeRed); } }
        public static Image Image_DocType_Outlook { get { return DMImageMaker.Make("O", Color.DodgerBlue); } }
        public static Image Image_DocType_Central { get { return DMImageMaker.Make("N", Color.Goldenrod); } }

        /// <summary>The image of an application type name (as the applications list names them).</summary>
        public static Image GetAppTypeImage(string applicationTypeName)
        {
            switch ((applicationTypeName ?? string.Empty).Trim().ToUpperInvariant())
            {
                case DMApplication.APP_NAME_WORD: return Image_DocType_Word;
                case DMApplication.APP_NAME_EXCEL: return Image_DocType_Excel;
                case DMApplication.APP_NAME_POWERPOINT: return Image_DocType_Powerpoint;
                case DMApplication.APP_NAME_OUTLOOK: return Image_DocType_Outlook;
                case DMApplication.APP_NAME_CENTRAL: return Image_DocType_Central;
                case DMApplication.APP_NAME_IMAGE: return DMImageMaker.Make("I", Color.MediumVioletRed);
                case DMApplication.APP_NAME_ADOBEREADER: return DMImageMaker.Make("A", Color.DarkRed);
                case "": return null;
                default: return DMImageMaker.Make("?", Color.Gray);
            }
        }
    }
}
