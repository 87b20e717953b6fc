using System;
using System.Diagnostics;
using System.Threading;
using AbSettings;
using AbSettingsKeeper;
using AbSettingsKeeper.Managers;
using Xunit;

// The program's view models and language are singletons: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FileWingShredder.Tests
{
    internal static class TestSetup
    {
        /// <summary>
        /// Settings and language as the App sets them at start.
        /// </summary>
        public static void StartLikeApp()
        {
            G.S = C.S;
            LanguageManager.InitializeLanguageManager(new SettingsKeeper(ManagerType.Binary, "FileWingShredder.Tests", true));
        }

        public static void WaitUntil(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "timed out");
                Thread.Sleep(10);
            }
        }
    }
}
