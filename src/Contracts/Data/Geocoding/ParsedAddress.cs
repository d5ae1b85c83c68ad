/*
 * Holds an address split into parts and renders it as text in two layouts. Street name and type
 * are title-cased on assignment using the current culture, while suburb, state and country are
 * upper-cased; null stays null, and Unit, Lot, Level, StreetNumber and Postcode are stored as
 * given. FullAddressString builds up to four lines (level, street, locale, country) and drops the
 * empty ones. ToString instead writes labelled lot, unit and level lines, followed by street,
 * locale and country lines.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Contracts.Data.Geocoding
{
    public class ParsedAddress
    {
        private string _street_name;
        private string _street_type;
        private string _suburb;
        private string _state;
        private string _country;

        public string Unit;
        public string Lot;
        public string Level;
        public string StreetNumber;
        public string StreetName
        {
            get { return _street_name; }
            // ToTitleCase leaves words that are entirely upper case unchanged, so "MAIN" stays
            // "MAIN" while "main street" becomes "Main Street".
            set { _street_name = value == null ? null : CultureInfo.CurrentCulture.TextInfo.ToTitleCase(value); }
        }

        public string StreetType
        {
            get { return _street_type; }
            set { _street_type = value == null ? null : CultureInfo.CurrentCulture.TextInfo.ToTitleCase(value); }
        }

        public string Suburb
        {
            get { return _suburb; }
            // ToUpper uses the current culture, so the stored value can differ between cultures
            // for some letters.
            set { _suburb = value == null ? null : value.ToUpper(); }
        }

        public string State
        {
            get { return _state; }
            set { _state = value == null ? null : value.ToUpper(); }
        }

        public string Postcode;
        public string Country
        {
            get { return _country; }
            set { _country = value == null ? null : value.ToUpper(); }
        }

        /// <summary>
        /// Returns a templated string representing the full address held by this ParsedAddress.
        /// </summary>
        public string FullAddressString
        {
            get
            {
                string level = string.Empty;
                string street = string.Empty;
                string locale = string.Empty;
                string country = string.Empty;

                if (Level != null)
                {
                    level = "LEVEL " + Level;
                }
                List<string> street_bits = new List<string>();
                if (Lot != null)
                {
                    street_bits.Add("LOT " + Lot);
                }
                // With both a unit and a street number, the two merge into one token, e.g. Unit
                // "3" and StreetNumber "12" give "3/12"; a unit on its own becomes "UNIT 3".
                if (Unit != null && StreetNumber != null)
                {
                    street_bits.Add(Unit + "/" + StreetNumber);
                }
                else
                {
                    if (Unit != null)
                    {
                        street_bits.Add("UNIT " + Unit);
                    }
                    // StreetNumber may be null here; the Where filter below drops it, just as it
                    // drops a null or empty name or type.
                    street_bits.Add(StreetNumber);
                }
                street_bits.Add(StreetName);
                street_bits.Add(StreetType);
                street = string.Join(" ", street_bits.Where(s => !string.IsNullOrEmpty(s)));

                List<string> locale_bits = new List<string>();
                locale_bits.Add(Suburb);
                locale_bits.Add(State);
                locale_bits.Add(Postcode);
                // Locale parts are joined with two spaces, e.g. Suburb "A", State "B" and Postcode
                // "1" give "A  B  1".
                locale = string.Join("  ", locale_bits.Where(s => !string.IsNullOrEmpty(s)));
                country = Country;

                List<string> address = new List<string> { level, street, locale, country };
                // Parts that ended up empty are skipped, so an address with only a country returns
                // just the country with no line breaks, and one with nothing set returns an empty
                // string.
                return string.Join(Environment.NewLine, address.Where(s => !string.IsNullOrEmpty(s)));
            }
        }

        /// <summary>
        /// Unlike FullAddressString, skips whitespace-only parts and always ends the street and
        /// locale lines with a line break, so even an empty address yields two line breaks; a line
        /// can end in a space when later parts on it are missing.
        /// </summary>
        public override string ToString()
        {
            // format how we want

            var stb = new StringBuilder();

            if (!string.IsNullOrWhiteSpace(Lot))
                stb.AppendLine("Lot: " + Lot);

            if (!string.IsNullOrWhiteSpace(Unit))
                stb.AppendLine("Unit: " + Unit);

            if (!string.IsNullOrWhiteSpace(Level))
                stb.AppendLine("Level: " + Level);

            if (!string.IsNullOrWhiteSpace(StreetNumber))
                stb.Append(StreetNumber + " ");

            if (!string.IsNullOrWhiteSpace(StreetName))
                stb.Append(StreetName + " ");

            if (!string.IsNullOrWhiteSpace(StreetType))
                stb.Append(StreetType);

            stb.AppendLine();

            if (!string.IsNullOrWhiteSpace(Suburb))
                stb.Append(Suburb + " ");

            if (!string.IsNullOrWhiteSpace(State))
                stb.Append(State + " ");

            if (!string.IsNullOrWhiteSpace(Postcode))
                stb.Append(Postcode + " ");

            stb.AppendLine();

            if (!string.IsNullOrWhiteSpace(Country))
                stb.AppendLine(Country);

            return stb.ToString();
        }
    }
}
