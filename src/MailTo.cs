using System;
using System.Web;
using System.Web.Mvc;

namespace DeleteUpdateItemsDb.Models
{
    public static class MailTo
    {
        /// <summary>A Custom Extension for use with MVC Views for encoding Email links</summary>
        /// <param name="helper">This HtmlHelper Object</param>
        /// <param name="emailAddress">The Email Address to Encode in the link</param>
        /// <param name="displayText">The Text for the Encoded link, defaults to the Email Address</param>
        /// <returns>A MvcHtml String Object for use in the Razor View</returns>
        public static MvcHtmlString Mailto(this HtmlHelper helper, string emailAddress, string displayText = null)
        {
            // if display text is not specified, Set it to the Email Address
            if (String.IsNullOrEmpty(displayText)) displayText = emailAddress;

            // generate the encoded link
            string encodedLink = String.Format("<a href=\"{0}{1}\" title=\"{1}\">{2}</a>", 
                  CharEncode("mailto:"), CharEncode(emailAddress), CharEncode(displayText));

            // return the link as an MvcHtmlString
            return new MvcHtmlString(encodedLink);
        }

        ///<summary>Encodes each character as an HTML numeric entity</summary>
        public static string CharEncode(string value)
        {
            string AccumulativeChars = "";
            // Each character becomes "&#n;", where n is its character code. For example, "ab"
            // becomes "&#97;&#98;". An empty string gives an empty
            // result, and a null value throws.
            for (int i = 0; i < value.Length; i++)
            {
                AccumulativeChars = AccumulativeChars + "&#" + (int)value[i] + ";";
            }

            return AccumulativeChars;
        }
    }
}
