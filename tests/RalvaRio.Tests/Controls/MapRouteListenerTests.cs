/*
 * Exercises MapRouteListener's route list and its RouteUpdated event: each Add or Clear reports
 * the route, Reset adopts the caller's list, and Dispose drops both the route and the subscribers.
 */
using System;
using System.Collections.Generic;
using RalvaRio.Controls.Models;
using RalvaRio.Core.Models;
using Xunit;

namespace RalvaRio.Tests.Controls
{
    public class MapRouteListenerTests
    {
        [Fact]
        public void EachChangeReportsTheRouteAndClearLeavesEarlierListsTheirPoints()
        {
            var listener = new MapRouteListener();
            var reported = new List<List<MapRoutePointModel>>();
            listener.RouteUpdated += (sender, route) => reported.Add(route);

            listener.Add(new MapRoutePointModel { Latitude = 1, Longitude = 2 });
            listener.Clear();

            // The list reported for the Add still holds its point after Clear, so the two reports
            // are different lists.
            Assert.Single(reported[0]);
            Assert.Empty(reported[1]);
            Assert.Empty(listener.Route);
        }

        [Fact]
        public void ResetKeepsTheCallersList()
        {
            var listener = new MapRouteListener();
            var route = new List<MapRoutePointModel>();

            listener.Reset(route);
            // A point added to the caller's list afterwards shows up in Route, so Reset keeps that
            // list rather than copying it.
            route.Add(new MapRoutePointModel());

            Assert.Single(listener.Route);
        }

        [Fact]
        public void AfterDisposeTheRouteIsGoneAndSubscribersAreDropped()
        {
            var listener = new MapRouteListener();
            int updates = 0;
            listener.RouteUpdated += (sender, route) => updates++;

            listener.Dispose();

            Assert.True(listener.IsDisposed);
            Assert.Null(listener.Route);
            Assert.Throws<NullReferenceException>(() => listener.Add(new MapRoutePointModel()));
            // Clear after Dispose returns without raising RouteUpdated to the dropped subscriber.
            listener.Clear();
            Assert.Equal(0, updates);
        }
    }
}
