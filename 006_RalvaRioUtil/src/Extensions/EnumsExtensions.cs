/*
 * Reads an attribute of type T from the declared member that matches an enum value's name,
 * returning null when lookup fails.
 */
using System;
using System.Linq;
using System.Reflection;
using RalvaRio.Util.Models.Logging;

namespace RalvaRio.Util.Extensions
{
    public static class EnumsExtensions
    {
        public static T GetAttribute<T>(this Enum enumVal) where T : Attribute
        {
            try
            {
                // The member is found by the value's ToString. An undefined or combined value
                // prints as a number or list, so First throws, and the catch logs it. A member
                // without the attribute yields null from GetCustomAttribute.
                return enumVal.GetType().GetTypeInfo()
                    .DeclaredMembers
                    .First(x => x.Name == enumVal.ToString())
                    .GetCustomAttribute<T>();
            }
            catch (Exception ex)
            {
                Util.Helpers.ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, Util.Helpers.ServiceHelper.LoggingService.CallerFullName(typeof(EnumsExtensions), "GetAttribute"), string.Format(Util.Helpers.Constants.Logging.ExceptionMessages.GenericExceptionFormat, $"get custom attributes for enum {enumVal}")));
            }

            // This is reached only after a logged exception and gives null, because T is a
            // reference type.
            return default(T);
        }
    }
}
