/*
 * Carries the input for a new advert, with validation attributes on its fields.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace DeleteUpdateItemsDb.Models
{
    public class NewAdd
    {
        /// <summary>
        /// Message must be 6 to 100 characters; in the error text {0} is the property name and {2}
        /// the minimum, 6.
        /// </summary>
        [StringLength(100, ErrorMessage = "The {0} must be at least {2} characters long.", MinimumLength = 6)]
        [Required]
        public string Message { get; set; }

        [DateCustomValidation(ErrorMessage = "Date selected must be on or after today")]
        [DataTypeAttribute(DataType.Date), Required]
        public DateTime WorkingDate { get; set; }

        public string Category { get; set; }

        public counties Location { get; set; }
    }
}
