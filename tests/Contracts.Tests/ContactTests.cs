/*
 * Covers the contact, company and address contracts. These include email list validation and
 * splitting, initials and full names, and contact sorting. Company equality, the text forms of an
 * address, and the postal layout of a parsed address are also checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Contracts.Data;
using Contracts.Data.Geocoding;
using Xunit;

namespace Contracts.Tests
{
    // J14: contacts, companies and addresses
    public class ContactTests
    {
        [Fact]
        public void EmailListsAreValidatedAndSplit()
        {
            // The list mixes a plain address, a display-name form and a trailing separator.
            // Validation rewrites email to bare addresses joined by ';' with no spaces. Each
            // address is paired with the contact's full name, not the display name written in the
            // list.
            var contact = new ContactInfo { first_name = "Ann", last_name = "Lee", email = "a@b.com; Bob <bob@x.com>;" };
            Assert.True(contact.ValidateEmailAddress());
            Assert.Equal("a@b.com;bob@x.com", contact.email);
            Assert.Equal(new[] { "a@b.com", "bob@x.com" }, contact.GetEmailList());
            Assert.Equal(new[] { Tuple.Create("a@b.com", "Ann Lee"), Tuple.Create("bob@x.com", "Ann Lee") }, contact.GetEmailListWithNames());

            // One bad entry fails the whole list, and email is left exactly as given.
            var invalid = new ContactInfo { email = "a@b.com;not-an-address" };
            Assert.False(invalid.ValidateEmailAddress());
            Assert.Equal("a@b.com;not-an-address", invalid.email);
            // A contact with no email yields an empty list, not null.
            Assert.Empty(new ContactInfo().GetEmailList());
        }

        [Fact]
        public void ContactsNameAndOrderThemselves()
        {
            var ann = new ContactInfo { first_name = "Ann", last_name = "Lee" };
            Assert.Equal("AL", ann.Initials);
            // Initials skip an empty or missing name part, so a blank last name gives just A.
            Assert.Equal("A", new ContactInfo { first_name = "Ann", last_name = "" }.Initials);
            Assert.Equal("L", new ContactInfo { last_name = "Lee" }.Initials);
            Assert.Equal("Ann Lee", ann.FullName);
            var contacts = new List<ContactInfo> { new ContactInfo { first_name = "Bob", last_name = "Ray" }, ann };
            // Sort uses the contact's own comparison; Ann Lee is expected ahead of Bob Ray.
            contacts.Sort();
            Assert.Same(ann, contacts[0]);
            // Comparing with something that is not a contact gives 0 instead of throwing.
            Assert.Equal(0, ann.CompareTo("not a contact"));

            var company = new CompanyInfo { id = new EntityID(4, 1, Guid.Empty), name = "Acme" };
            Assert.Equal("Acme", company.ToString());
            // Companies with the same id compare equal even though their names differ.
            Assert.Equal(company, new CompanyInfo { id = new EntityID(4, 1, Guid.Empty), name = "Other" });
        }

        [Fact]
        public void AddressesParseAndPrint()
        {
            // The tab string has six slots. The empty second slot is skipped by ToString and
            // ToKeyValueString but kept by ToTabString, so the tab form round-trips exactly.
            var address = Address.FromTabString("1 Main St\t\tSpringfield\tVIC\t3000\tAU");
            Assert.Equal("1 Main St, Springfield, VIC, 3000, AU", address.ToString());
            Assert.Equal("street_address:1 Main St, suburb:Springfield, state:VIC, postcode:3000, country:AU", address.ToKeyValueString());
            Assert.Equal("1 Main St\t\tSpringfield\tVIC\t3000\tAU", address.ToTabString());
            // Address equality ignores letter case.
            Assert.Equal(address, Address.FromTabString("1 MAIN ST\t\tspringfield\tvic\t3000\tau"));
            // An address with only coordinates prints them as (longitude, latitude).
            Assert.Equal("(1.5, 2)", new Address { geocoded_longitude = 1.5, geocoded_latitude = 2 }.ToString());

            Assert.Equal("(1.5, 2)", new Coordinate(1.5, 2).ToString());
            // Setting search_distance adds a "Within 5 km of" prefix to the coordinate text.
            Assert.Equal("Within 5 km of (1.5, 2)", new Coordinate(1.5, 2) { search_distance = 5 }.ToString());
        }

        [Fact]
        public void ParsedAddressJoinsItsParts()
        {
            var parsed = new ParsedAddress { Unit = "2", StreetNumber = "10", StreetName = "main", StreetType = "st", Suburb = "Springfield", State = "vic", Postcode = "3000", Country = "Australia", Level = "3" };
            // The expected layout puts the level on its own line and joins unit and street number
            // as 2/10. Street name and type are in title case. Suburb, state and postcode are in
            // capitals separated by two spaces, and the country ends the address in capitals.
            Assert.Equal(string.Join(Environment.NewLine, "LEVEL 3", "2/10 Main St", "SPRINGFIELD  VIC  3000", "AUSTRALIA"), parsed.FullAddressString);
        }
    }
}
