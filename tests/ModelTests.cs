/*
 * Checks the model rules without the web stack: NewAdd validation messages, MailTo's per-character
 * HTML encoding, and the fake repository's seeded order and employer lookup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using DeleteUpdateItemsDb.Models;
using Xunit;

namespace DeleteUpdateItemsDb.Tests
{
    public class ModelTests
    {
        static List<ValidationResult> Validate(NewAdd add)
        {
            List<ValidationResult> results = new List<ValidationResult>();
            // The final true validates every property, not only Required ones, so the length and
            // date rules run too.
            Validator.TryValidateObject(add, new ValidationContext(add, null, null), results, true);
            return results;
        }

        [Fact]
        public void NewAddNeedsAMessageOfSixAndADateFromToday()
        {
            // Six characters is the shortest message that passes, and today is the earliest
            // working date accepted.
            Assert.Empty(Validate(new NewAdd { Message = "Cook!!", WorkingDate = DateTime.Today }));
            Assert.NotEmpty(Validate(new NewAdd { Message = "", WorkingDate = DateTime.Today }));
            Assert.Equal("The Message must be at least 6 characters long.",
                Validate(new NewAdd { Message = "Cook!", WorkingDate = DateTime.Today }).Single().ErrorMessage);
            Assert.Equal("Date selected must be on or after today",
                Validate(new NewAdd { Message = "Cook!!", WorkingDate = DateTime.Today.AddDays(-1) }).Single().ErrorMessage);
        }

        [Fact]
        public void MailtoEncodesEveryCharacter()
        {
            Assert.Equal("&#97;&#98;", MailTo.CharEncode("ab"));
            // With a null first argument, the encoded address becomes both the title and the link
            // text.
            Assert.Equal("<a href=\"" + MailTo.CharEncode("mailto:ab") + "\" title=\"&#97;&#98;\">&#97;&#98;</a>", MailTo.Mailto(null, "ab").ToString());
            // A third argument replaces the visible text but leaves the encoded address alone.
            Assert.EndsWith("\">&#120;</a>", MailTo.Mailto(null, "ab", "x").ToString());
        }

        [Fact]
        public void FakeRepositoryListsPeperoniNewestFirst()
        {
            FakeJobEmergencyRepository fake = new FakeJobEmergencyRepository();
            Assert.Equal(new[] { 1, 2, 3, 4 }, fake.ListMyLastPosts().Select(a => a.AdvertID));
            Assert.Equal(2, fake.GetEmpId("Brightway"));
        }
    }
}
