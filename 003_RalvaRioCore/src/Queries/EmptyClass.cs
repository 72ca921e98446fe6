/*
 * Declares an empty class in the queries namespace with no members.
 */
using System.Net.Http;

using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;

namespace RalvaRio.Core.Queries
{
    public class EmptyClass
    {
    }
}
