/*
 * One valuation line: a named base value plus mileage and equipment adjustments. Category,
 * Condition and DisplayName split ValueName on whitespace and fall back to the whole name when too
 * few words are present. JsonIgnore keeps them out of Newtonsoft.Json output. MockJson is a sample
 * list in the same shape.
 */
using System;
using Newtonsoft.Json;

namespace RalvaRio.Core.Models
{
  public class VehicleValuation
  {
    public string ValueName { get; set; }
    public int ValueType { get; set; }
    public decimal Value { get; set; }
    public decimal MileageValue { get; set; }
    public decimal EquipmentValue { get; set; }
    /// <summary>
    /// The first mock entry, 11475 with mileage 300 and no equipment field, gives 11775.
    /// </summary>
    public decimal AdjustedValue => Value + EquipmentValue + MileageValue;

    public override string ToString()
    {
      return ValueName;
    }

    /// <summary>
    /// Returns the second word: "Book Retail Clean" gives "Retail". Split(null) breaks on any
    /// whitespace and keeps empty entries, so a double space shifts the words.
    /// </summary>
    [JsonIgnore]
    public string Category
    {
      get
      {
        if (!string.IsNullOrEmpty(ValueName))
        {
          var values = ValueName.Split(null);
          if (values != null && values.Length > 1)
            return values[1];
        }

        return ValueName;
      }
    }
    /// <summary>
    /// Returns the third word, "Clean" for "Book Retail Clean"; a two-word name such as "Book Loan"
    /// falls back to the full name.
    /// </summary>
    [JsonIgnore]
    public string Condition
    {
      get
      {
        if (!string.IsNullOrEmpty(ValueName))
        {
          var values = ValueName.Split(null);
          if (values != null && values.Length > 2)
            return values[2];
        }
        return ValueName;
      }
    }
    /// <summary>
    /// Removes every occurrence of the first word but keeps the space after it, so "Book Retail
    /// Clean" becomes " Retail Clean".
    /// </summary>
    [JsonIgnore]
    public string DisplayName
    {
      get
      {
        if(!string.IsNullOrEmpty(ValueName))
        {
          var values = ValueName.Split(null);
          if (values.Length > 1)
            return ValueName.Replace(values[0], "");
        }
        return ValueName;
      }
    }
    public static string MockJson => "[  {    \"ValueName\": \"BlackBook Retail Average\",    \"ValueType\": 787,    \"Value\": 11475.0,    \"MileageValue\": 300.0  },  {    \"ValueName\": \"BlackBook Retail Clean\",    \"ValueType\": 786,    \"Value\": 13050.0,    \"MileageValue\": 0.0  },  {    \"ValueName\": \"BlackBook Retail Rough\",    \"ValueType\": 788,    \"Value\": 9750.0,    \"MileageValue\": 550.0  },  {    \"ValueName\": \"BlackBook Retail Xtr-Clean\",    \"ValueType\": 785,    \"Value\": 14175.0,    \"MileageValue\": -300.0  },  {    \"ValueName\": \"BlackBook Wholesale Average\",    \"ValueType\": 2958,    \"Value\": 8400.0,    \"MileageValue\": 300.0  },  {    \"ValueName\": \"BlackBook Wholesale Clean\",    \"ValueType\": 2957,    \"Value\": 9600.0,    \"MileageValue\": 0.0  },  {    \"ValueName\": \"BlackBook Wholesale Rough\",    \"ValueType\": 2959,    \"Value\": 6950.0,    \"MileageValue\": 550.0  },  {    \"ValueName\": \"BlackBook Wholesale Xtr-Clean\",    \"ValueType\": 2956,    \"Value\": 10500.0,    \"MileageValue\": -300.0  },  {    \"ValueName\": \"BlackBook Loan\",    \"ValueType\": 2960,    \"Value\": 10125.0,    \"MileageValue\": -150.0  }]";
  }
}
