/*
 * Checks how PositionRules.GetPosition picks from a list. Among positions with the wanted code, it
 * takes one that lists the employee, and otherwise the first with the code. It returns null when
 * no position has the code or the code is null.
 */
using System.Collections.Generic;
using RalvaRio.Core.Models;
using RalvaRio.Core.Rules;
using Xunit;

namespace RalvaRio.Tests.Core.Rules
{
    public class PositionRulesTests
    {
        [Fact]
        public void GetPosition_prefers_the_one_listing_the_employee_then_the_first_with_the_code()
        {
            // EmployeeIds = { 1 } adds to the list the Position already holds, rather than
            // assigning a new one.
            var firstManager = new Position { PositionCode = PositionCodes.Manager, EmployeeIds = { 1 } };
            var employeesManager = new Position { PositionCode = PositionCodes.Manager, EmployeeIds = { 7 } };
            var positions = new List<Position>
            {
                new Position { PositionCode = PositionCodes.Salesperson, EmployeeIds = { 7 } },
                firstManager,
                employeesManager,
            };

            Assert.Same(employeesManager, PositionRules.GetPosition(positions, PositionCodes.Manager, 7));
            Assert.Same(firstManager, PositionRules.GetPosition(positions, PositionCodes.Manager, 8));
            Assert.Null(PositionRules.GetPosition(positions, PositionCodes.BDC, 7));
            Assert.Null(PositionRules.GetPosition(positions, null, 7));
        }
    }
}
