/*
 * Holds a list of route points and raises RouteUpdated with that live list after every Add, Reset
 * or Clear, so subscribers always receive the current list object. Dispose releases the list and
 * detaches every subscriber.
 */
using RalvaRio.Controls.Models;
using RalvaRio.Util.Helpers;
using System;
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    public class MapRouteListener : IDisposable
    {
        public event EventHandler<List<MapRoutePointModel>> RouteUpdated;

        public List<MapRoutePointModel> Route { get; set; }

        public bool IsDisposed { get; protected set; }

        public MapRouteListener()
        {
            Route = new List<MapRoutePointModel>();
        }

        ~MapRouteListener()
        {
            Dispose(false);
        }

        public virtual void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path releases state and sets IsDisposed, so a finalizer call changes
        /// nothing. After disposal Route is null, and Add would then throw.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
            if (IsDisposed)
                return;

            if (disposing)
            {
                Route?.Dispose();
                Route = null;

                ClearEventHandlers();

                IsDisposed = true;
            }
        }

        protected virtual void ClearEventHandlers()
        {
            if (RouteUpdated != null)
            {
                // Unsubscribes each delegate in the invocation list one at a time, leaving
                // RouteUpdated null.
                foreach (Delegate d in RouteUpdated.GetInvocationList())
                    RouteUpdated -= (d as EventHandler<List<MapRoutePointModel>>);
            }
        }

        public void Add(MapRoutePointModel routePoint)
        {
            Route.Add(routePoint);

            if (RouteUpdated != null)
                RouteUpdated(this, Route);
        }

        public void Reset(List<MapRoutePointModel> newRoute)
        {
            // Stores the caller's list itself, so any later Add also changes that list.
            Route = newRoute;

            if (RouteUpdated != null)
                RouteUpdated(this, Route);
        }

        public void Clear()
        {
            // Swaps in a new list instead of emptying the old one, so a list a subscriber kept
            // from an earlier update keeps its points.
            Route = new List<MapRoutePointModel>();

            if (RouteUpdated != null)
                RouteUpdated(this, Route);
        }
    }
}
