using System;
using System.ComponentModel.DataAnnotations;

namespace DeleteUpdateItemsDb.Models
{
    //a date on or after today is valid
    public class DateCustomValidationAttribute : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            return (DateTime)value >= DateTime.Today;
        }
    }
}
