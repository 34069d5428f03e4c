using System.Collections.Generic;
using Renlelor.Models;

namespace Renlelor.Services
{
    // The app's items, kept in memory.
    public static class ItemStore
    {
        public static List<Item> Items { get; } = new List<Item>();
    }
}
