using System;
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// The US states by postal code, numbered from 1 in alphabetical order.
    /// </summary>
    public class StateList
    {
        public List<string> StatesList { get; } = new List<string>
        {
            "AK", "AL", "AR", "AZ", "CA", "CO", "CT", "DC", "DE", "FL", "GA", "HI", "IA", "ID", "IL", "IN", "KS",
            "KY", "LA", "MA", "MD", "ME", "MI", "MN", "MO", "MS", "MT", "NC", "ND", "NE", "NH", "NJ", "NM", "NV",
            "NY", "OH", "OK", "OR", "PA", "RI", "SC", "SD", "TN", "TX", "UT", "VA", "VT", "WA", "WI", "WV", "WY"
        };

        /// <summary>
        /// The id of a state code, ignoring case; 0 for an unknown code.
        /// </summary>
        public int GetStateId(string state)
        {
            return StatesList.FindIndex(s => s.Equals(state?.Trim(), StringComparison.OrdinalIgnoreCase)) + 1;
        }

        /// <summary>
        /// The state code of an id; null for an unknown id.
        /// </summary>
        public string GetStateFromId(int stateId)
        {
            return stateId >= 1 && stateId <= StatesList.Count ? StatesList[stateId - 1] : null;
        }
    }
}
