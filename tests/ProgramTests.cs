/*
 * Runs Program's private argument parser by reflection, then reads the splash's version line to
 * see which -lang and -ver values were kept.
 */
using System;
using System.Reflection;
using Xunit;

namespace Zenvitor.VideoDownloadCapture.Tests
{
    public class ProgramTests
    {
        static readonly Type Program = typeof(SplashForm).Assembly.GetType("Zenvitor.VideoDownloadCapture.Program");

        /// <summary>
        /// Parses args as Main does at a fresh start, then reads the version line that the splash draws.
        /// </summary>
        static string VersionLineAfter(params string[] args)
        {
            // Language and Version are static and outlive each test, so they are cleared first to
            // match a fresh start.
            Program.GetProperty("Language").SetValue(null, null);
            Program.GetProperty("Version").SetValue(null, null);
            Program.GetMethod("ParseCmdLines", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
            using (var form = new SplashForm())
            {
                return (string)SplashFormTests.Member(form, "VersionString");
            }
        }

        [Fact]
        public void LangAndVerArgumentsMakeTheVersionLine()
        {
            Assert.Equal("バージョン 1.0", VersionLineAfter("VideoDownloadCapture.exe", "-lang", "Japanese", "-ver", "1.0"));
            Assert.Equal("Version ", VersionLineAfter("VideoDownloadCapture.exe", "-lang", "English"));
        }

        /// <summary>
        /// The cases trace a scan where a flag takes the next argument and skips it. A trailing
        /// -ver is ignored, a repeated -ver keeps the last value, -lang takes -ver as its value,
        /// and words outside a pair are passed over.
        /// </summary>
        [Theory]
        [InlineData("Version 1", "-ver", "1", "-ver")]
        [InlineData("Version 2", "-ver", "1", "-ver", "2")]
        [InlineData("Version ", "-lang", "-ver", "Japanese")]
        [InlineData("バージョン 3", "Japanese", "-lang", "Japanese", "3", "-ver", "3")]
        public void ArgumentsAreReadInPairs(string expected, params string[] args)
        {
            var commandLine = new string[args.Length + 1];
            commandLine[0] = "VideoDownloadCapture.exe";
            args.CopyTo(commandLine, 1);
            Assert.Equal(expected, VersionLineAfter(commandLine));
        }
    }
}
