/*
 * Picks a Position for a position code, preferring one whose EmployeeIds include the given
 * employee.
 */
using RalvaRio.Core.Models;
using System.Collections.Generic;
using System.Linq;

namespace RalvaRio.Core.Rules
{
    public class PositionRules
    {
        public static Position GetPosition(List<Position> positions, PositionCodes? positionCode, int? employeeId)
        {
            if (positions == null || positionCode == null)
                return null;

            // A null employeeId is looked up as 0; if no position with the code lists that
            // employee, the first one with the code is returned, or null if there is none.
            Position position = positions.FirstOrDefault(p => p.PositionCode == positionCode && p.EmployeeIds.Contains(employeeId.GetValueOrDefault()));
            if (position == null)
                position = positions.FirstOrDefault(x => x.PositionCode == positionCode);

            return position;
        }
    }
}
