using System;
using System.Collections.Generic;
using System.IO;
using Stubs.FormsPlatform;
using SyviRia.Example;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Common.DependencyService.Interface;
using SyviRia.Lib.Xamarin.Model;
using SQLite;
using Xunit;

// The container, the settings and the console are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyviRia.Tests
{
    /// <summary>
    /// Starts the libraries once, as the app does: the Forms stand-in, then the example's register
    /// (with the tests' own model added), on databases in a new folder.
    /// </summary>
    public static class App
    {
        static readonly Lazy<string> folder = new Lazy<string>(() =>
        {
            var path = Path.Combine(Path.GetTempPath(), "syviria-tests-" + Guid.NewGuid().ToString("N"));
            ConsolePlatform.Init();
            new TestRegister(path).Initialize();
            return path;
        });

        public static string DataFolder => folder.Value;

        public static RMSDependencyResolver Container
        {
            get
            {
                _ = folder.Value;
                return RMSDependencyResolver.Container;
            }
        }

        class TestRegister : ExampleDependencyRegister
        {
            public TestRegister(string dataFolder) : base(dataFolder)
            {
            }

            protected override List<IRMSDependencyObject> CreateDependencies()
            {
                RMSInject<Note, Note>(CicloVidaEnum.Transiente);
                RMSInject<StepPage, StepPage>(CicloVidaEnum.Transiente);
                RMSInject<StepViewModel, StepViewModel>(CicloVidaEnum.Transiente);
                RMSInject<CarouselTestPage, CarouselTestPage>(CicloVidaEnum.Transiente);
                return base.CreateDependencies();
            }
        }
    }

    public enum NoteKind
    {
        Plain,
        Urgent
    }

    /// <summary>
    /// The tests' own local record.
    /// </summary>
    public class Note : RMSModelBase
    {
        [PrimaryKey, AutoIncrement, Column("_id")]
        public override int _id { get => base._id; set => base._id = value; }

        [Unique]
        public string Code { get; set; }
        public string Title { get; set; }
        public string Tag { get; set; }
        public int Priority { get; set; }
        public NoteKind Kind { get; set; }
    }

    /// <summary>
    /// Makes the process run in another local time zone until disposed.
    /// </summary>
    public sealed class LocalTimeZone : IDisposable
    {
        readonly string oldZone = Environment.GetEnvironmentVariable("TZ");

        public LocalTimeZone(string zone) => Set(zone);

        static void Set(string zone)
        {
            Environment.SetEnvironmentVariable("TZ", zone);
            TimeZoneInfo.ClearCachedData();
        }

        public void Dispose() => Set(oldZone);
    }

    /// <summary>
    /// Feeds standard input and collects standard output while a dialog or alert runs.
    /// </summary>
    public sealed class ConsoleCapture : IDisposable
    {
        readonly TextWriter oldOut = Console.Out;
        readonly TextReader oldIn = Console.In;
        readonly StringWriter output = new StringWriter();

        public ConsoleCapture(string input = "")
        {
            Console.SetOut(output);
            Console.SetIn(new StringReader(input));
        }

        public string Output => output.ToString();

        public void Dispose()
        {
            Console.SetOut(oldOut);
            Console.SetIn(oldIn);
        }
    }
}
