/*
 * Checks that WorkPool runs items in the order added and keeps going after one throws. Each item
 * reports a working message through its own notification event, which the pool forwards only while
 * that item runs. A failing item's exception message takes the place of its finished message.
 */
using System;
using System.Collections.Generic;
using Pyxis.WorkPoolManager;
using Xunit;

public class WorkPoolTests
{
    class Item : WorkItem
    {
        public override event WorkPool.WorkNotificationMessageHandler notification;
        private readonly string name;
        private readonly bool fails;

        public Item(string name, bool fails = false)
        {
            this.name = name;
            this.fails = fails;
            startMessage = name + " started";
            finishedMessage = name + " finished";
        }

        public override void run()
        {
            // Invoked without a null check, since the pool subscribes before calling run.
            notification(name + " working");
            if (fails)
            {
                throw new InvalidOperationException(name + " failed");
            }
        }
    }

    [Fact]
    public void ReportsItemsInOrderAndGoesOnAfterOneThatThrows()
    {
        List<string> messages = new List<string>();
        WorkPool pool = new WorkPool();
        pool.notification += messages.Add;
        pool.add(new Item("a"));
        pool.add(new Item("b", fails: true));
        pool.add(new Item("c"));
        pool.wait();
        Assert.Equal(new[] { "a started", "a working", "a finished", "b started", "b working", "b failed",
            "c started", "c working", "c finished" }, messages);
    }
}
