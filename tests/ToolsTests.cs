/*
 * Unit tests drive the tools library through its public API. They cover XML tag storage and the
 * error listing its assertion helpers fill, and strings whose characters each carry a rectangle
 * and a suspicion flag. They also cover string matching and replacement, file logging with trace
 * buffering, copies and rotation, and helpers for versions, base coding, lists and images. Each
 * test builds its input in place, round-trips it through the code under test and checks the values
 * it expects. File-system tests use temporary files or GUID-suffixed log sources so that runs do
 * not collide, and the two that change XDG_CONFIG_HOME restore it in finally blocks.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using TORLATIX.Tools;
using TORLATIX.Tools.Collections;
using TORLATIX.Tools.Comparer;
using TORLATIX.Tools.Logs;
using TORLATIX.Tools.WorkResult;
using TORLATIX.Tools.Xml;
using Xunit;

namespace TORLATIX.Tests
{
    public class XmlParametersTests
    {
        enum Mode { Fast, Slow }

        [Fact] // job 24
        public void TagWrittenToFileLoadsBackWithTypedValues()
        {
            SimpleXmlTag root = SimpleXmlTag.Create("root");
            // Set returns the tag, so calls chain. The second item gets no count, which lets the
            // test check the default that Get falls back on.
            root.Add("item").Set("name", "a").Set("count", 5).Set("on", true).Set("mode", Mode.Slow);
            root.Add("item").Set("name", "b");
            // The huge value is not valid markup and the data is raw bytes; the test expects both
            // back unchanged after a save and load.
            root.SetHuge("huge", "<not xml>").SetData("data", new byte[] { 1, 2, 3 });
            // GetTempFileName creates an empty file, which Save then overwrites.
            string file = Path.GetTempFileName();
            root.Save(file);

            SimpleXmlTag loaded = SimpleXmlTag.Load(file);
            Assert.Equal(2, loaded.Items("item").Count);
            // The indexer takes an XPath-style selector; here it picks the item by its name
            // attribute.
            SimpleXmlTag a = loaded["item[@name='a']"];
            Assert.Equal(5, a.Get("count", 0));
            Assert.True(a.Get("on", false));
            Assert.Equal(Mode.Slow, a.Get("mode", Mode.Fast));
            // Item b never had a count, so Get returns the supplied default, 7.
            Assert.Equal(7, loaded["item[@name='b']"].Get("count", 7));
            Assert.Equal("<not xml>", loaded.GetHuge("huge"));
            Assert.Equal(new byte[] { 1, 2, 3 }, loaded.GetData("data"));
            // A path that matches nothing yields null rather than an exception, and a loaded root
            // has no parent.
            Assert.Null(loaded["missing"]);
            Assert.Null(loaded.Parent());
            // Loading an empty file with a root name is expected to give a new tag with that name
            // instead of failing.
            Assert.Equal("settings", SimpleXmlTag.Load(Path.GetTempFileName(), "settings").Name);
        }

        [Fact]
        public void AssertsFillTheListingAndStopWork()
        {
            SimpleXmlTag tag = SimpleXmlTag.OpenString("<t empty='' mode='Other' n='12'><c/></t>");
            // Assert methods return true when they recorded a problem: tag c exists and 12 lies in
            // 1..20, so both return false and nothing blocks further work.
            Assert.False(tag.AssertTag("c"));
            Assert.False(tag.AssertAttrInt("n", 1, 20, false));
            Assert.True(tag.Listing.CanContinue);

            // Five problems follow: the empty value (entry 0), the absent attribute (entry 1),
            // "Other" not being a Mode, 12 outside 1..10, and the missing tag d (entry 4).
            Assert.True(tag.AssertAttr("empty", "text"));
            Assert.True(tag.AssertAttr("absent", "text"));
            Assert.True(tag.AssertAttrEnum<Mode>("mode", true));
            // With the same flag, an absent attribute records nothing and returns false, so it
            // does not add to the count of five.
            Assert.False(tag.AssertAttrEnum<Mode>("absent", true));
            Assert.True(tag.AssertAttrInt("n", 1, 10, false));
            Assert.True(tag.AssertTag("d"));
            Assert.Equal(5, tag.Listing.Count);
            Assert.IsType<IncorrectAttributeValueError>(tag.Listing[0]);
            Assert.IsType<AttributeNotFoundError>(tag.Listing[1]);
            Assert.IsType<TagNotFoundError>(tag.Listing[4]);
            Assert.False(tag.Listing.CanContinue);
            // Once the listing holds errors, ThrowOnErrors raises a plain Exception.
            Assert.Throws<Exception>(() => tag.ThrowOnErrors());
            string[] modes = { "Slow", "Other" };
            // "Other" is in the allowed list, so nothing is recorded; the test also expects the
            // caller's array order to stay as given.
            Assert.False(tag.AssertAttrItems("mode", false, modes));
            Assert.Equal(new[] { "Slow", "Other" }, modes);
        }

        [Fact]
        public void AssocArraySavesAndLoadsItsPairs()
        {
            AssocArray array = new AssocArray();
            array.Set("first", "1");
            array.Set("second", "two");
            SimpleXmlTag tag = SimpleXmlTag.Create("params");
            array.Save(tag);

            // The pairs are reloaded from the tag's serialized text, not from the tag object
            // itself.
            AssocArray loaded = new AssocArray(SimpleXmlTag.OpenString(tag.ToString()));
            Assert.Equal(2, loaded.Count);
            Assert.Equal("two", loaded.Value("second"));

            ParametersCollection parameters = new ParametersCollection(loaded);
            // The stored string "1" is converted to int, and the absent key "third" yields the
            // default.
            Assert.Equal(1, parameters.Get("first", 0));
            Assert.Equal("none", parameters.Get("third", "none"));
            string[] allowed = { "two", "one" };
            // "two" is allowed, so false is returned and the array keeps its order.
            Assert.False(parameters.AssertAttrList("second", false, allowed));
            Assert.Equal(new[] { "two", "one" }, allowed);
        }
    }

    public class ResultStringTests
    {
        /// <summary>
        /// Builds a string one character at a time through the + operator. Character i gets the
        /// rectangle (i*10, 0, i*10+8, 12), so in "AB-CD" the B sits at (10,0,18,12) and the C has
        /// left edge 30.
        /// </summary>
        static ParamString<ResultChar> Chars(string text, bool suspicious)
        {
            ParamString<ResultChar> s = new ParamString<ResultChar>();
            for (int i = 0; i < text.Length; i++)
                s = s + new ResultChar(text[i], suspicious, new Rect(i * 10, 0, i * 10 + 8, 12));
            return s;
        }

        [Fact] // job 25
        public void EditsKeepEachCharsRectAndSuspicion()
        {
            ParamString<ResultChar> text = Chars("AB-CD", false);
            // The dash becomes the suspicious "xy", the leading A is removed and a plain Z is
            // inserted in front: "AB-CD" -> "ABxyCD" -> "BxyCD" -> "ZBxyCD".
            ParamString<ResultChar> result = text.Replace("-", Chars("xy", true)).Remove(0, 1).Insert(0, "Z");

            Assert.Equal("ZBxyCD", result.ToString());
            Assert.True(result.Advance);
            // B moved from index 1 to 0 and back to 1, yet it keeps the rectangle Chars gave it.
            Assert.Equal(new Rect(10, 0, 18, 12), result[1].CharRect);
            Assert.True(result[2].IsSuspicious);
            Assert.False(result[4].IsSuspicious);
            // Index 4 holds C, originally at index 3, so its left edge is 3*10 = 30.
            Assert.Equal(30, result[4].CharRect.Left);
            // Substring takes a start and a length: (1, 3) gives "B-C", and removing the dash
            // leaves "BC".
            Assert.Equal("BC", text.Substring(1, 3).Replace("-", "").ToString());
            // TrimStart drops the A ("B-CD"), and TrimEnd drops the C and D ("B-").
            Assert.Equal("B-", text.TrimStart(new[] { 'A' }).TrimEnd(new[] { 'C', 'D' }).ToString());
            // Removing 2 characters from index 4 runs past the 5-character string.
            Assert.Throws<ArgumentOutOfRangeException>(() => text.Remove(4, 2));
            Assert.Equal("AB-CD", text.Replace("", "x").ToString());
            // A plain string converts implicitly, giving characters without rectangles.
            ParamString<ResultChar> plain = "a-b";
            Assert.Equal("ab", plain.Replace("-", null).ToString());
            // The results of Insert and Replace are discarded; the test expects plain itself to
            // keep Advance false.
            plain.Insert(1, Chars("x", true));
            plain.Replace("-", Chars("y", true));
            Assert.False(plain.Advance);

            SimpleXmlTag saved = SimpleXmlTag.Create("char");
            // A character saves its rectangle into a tag, and the tag constructor reads it back
            // from the serialized text.
            result[1].Save(saved);
            Assert.Equal(new Rect(10, 0, 18, 12), new ResultChar(SimpleXmlTag.OpenString(saved.ToString())).CharRect);
        }

        [Fact]
        public void RectIncludesAndSavesAsXml()
        {
            // Rect takes left, top, right, bottom. Including into Empty gives (10,10,20,30); the
            // second Include takes the minimum left and top and the maximum right and bottom:
            // (5,10,20,40).
            Rect r = Rect.Empty.Include(new Rect(10, 10, 20, 30)).Include(new Rect(5, 15, 12, 40));
            Assert.Equal(new Rect(5, 10, 20, 40), r);
            SimpleXmlTag tag = SimpleXmlTag.Create("r");
            r.Save(tag);
            Assert.Equal(r, new Rect(tag));
            // Left equals right, so the width is zero and the rectangle counts as empty.
            Assert.True(new Rect(3, 3, 3, 9).IsEmpty);
        }
    }

    public class StringMatchingTests
    {
        [Fact] // job 26
        public void ProcessorsReplaceWhatEachFinderFinds()
        {
            // With true, "a" matches both "a" and "A"; with false, only the exact-case "a" is
            // replaced.
            Assert.Equal("x-x-c", new StringMatchProcessor("a-A-c", new StrongMatchFinder(true)).Replace("a", "x"));
            Assert.Equal("x-A-c", new StringMatchProcessor("a-A-c", new StrongMatchFinder(false)).Replace("a", "x"));
            // "MASCOW" differs from "MOSCOW" in one letter, within the tolerance of 1, so it is
            // replaced. "MUSCAT" differs in three letters and stays.
            Assert.Equal("ul. MOSCOW 1", new StringMatchProcessor("ul. MASCOW 1", new FuzzyMatchFinder(1, false)).Replace("MOSCOW", "MOSCOW"));
            Assert.Equal("ul. MUSCAT 1", new StringMatchProcessor("ul. MUSCAT 1", new FuzzyMatchFinder(1, false)).Replace("MOSCOW", "MOSCOW"));
            // {n} in the replacement refers to capture group n: 12, 03 and 1985 are reordered into
            // 1985-03-12.
            Assert.Equal("1985-03-12", new StringMatchProcessor("12.03.1985", new RegexMatchFinder(false)).Replace(@"(\d\d)\.(\d\d)\.(\d{4})", "{3}-{2}-{1}"));
            Assert.Equal("a-x-c", new StringMatchProcessor("a-b-c", new FuzzyMatchFinder(0, false)).Replace("b", "x"));
            // An empty pattern matches nothing, so the text comes back as it was.
            Assert.Equal("a-A-c", new StringMatchProcessor("a-A-c", new StrongMatchFinder(false)).Replace("", "x"));
        }

        [Fact]
        public void ResultStringReplacementKeepsFoundChars()
        {
            ParamString<ResultChar> text = new ParamString<ResultChar>();
            for (int i = 0; i < 4; i++)
                text = text + new ResultChar("12AB"[i], i == 3, new Rect(i, 0, i + 1, 1));
            // The groups "12" and "AB" swap places, and each character carries its own data into
            // the result.
            ParamString<ResultChar> result = new ResultStringMatchProcessor(text, new RegexMatchFinder(false)).Replace(@"(\d+)([A-Z]+)", "{2}{1}");
            Assert.Equal("AB12", result.ToString());
            // A was at index 2 with rectangle (2,0,3,1) and keeps it at index 0; B, the suspicious
            // character at index 3, now sits at index 1.
            Assert.Equal(new Rect(2, 0, 3, 1), result[0].CharRect);
            Assert.True(result[1].IsSuspicious);
        }

        [Fact]
        public void OldFuzzyComparerWeighsCaseLessThanChange()
        {
            Assert.Equal(0, OldFuzzyComparer.Compare("abc", "abc"));
            Assert.Equal(OldFuzzyComparer.Case_Trans, OldFuzzyComparer.Compare("abc", "aBc"));
            Assert.Equal(OldFuzzyComparer.Change_Trans, OldFuzzyComparer.Compare("abc", "axc"));
            // Null is compared as an empty string, so the cost is three deletions.
            Assert.Equal(3 * OldFuzzyComparer.Del_Trans, OldFuzzyComparer.Compare(null, "abc"));
            // With true, both "b" and "B" are replaced.
            Assert.Equal("a-Z-Z", OldFuzzyComparer.StrongReplace("b", "Z", "a-b-B", true).ToString());
            Assert.Equal("a-b-B", OldFuzzyComparer.StrongReplace("", "Z", "a-b-B", true).ToString());
        }
    }

    public class LogTests
    {
        [Fact] // job 27
        public void FileLogWritesLinesAndSavesCopies()
        {
            // A GUID-suffixed source gives each run its own log file.
            string source = "ToolsTest" + Guid.NewGuid().ToString("N");
            // The last argument, 1 << 20 = 1048576 bytes, is the size limit; the rotation test
            // shows a small limit moving an existing file away.
            FileLog log = new FileLog(source, true, 1 << 20);
            log.WriteTrace("step one");
            log.Write("something failed", System.Diagnostics.EventLogEntryType.Error);
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"TORLATIX\PassportReader SDK");
            string text = ReadShared(Path.Combine(dir, source + ".log"));
            Assert.Contains("[Error]: something failed", text);
            Assert.Contains("step one", text);
            // A second log on the same source appends to the same file while the first is still
            // open.
            new FileLog(source, false, 1 << 20).Write("second writer", System.Diagnostics.EventLogEntryType.Information);
            log.Write("step two", System.Diagnostics.EventLogEntryType.Information);
            text = ReadShared(Path.Combine(dir, source + ".log"));
            Assert.Contains("second writer", text);
            Assert.Contains("step two", text);
            for (int i = 1; i <= 13; i++)
                log.WriteTrace("trace " + i);
            log.Write("failed again", System.Diagnostics.EventLogEntryType.Error);
            // Thirteen traces are written before the error, but the list the error carries starts
            // at trace 2, so only the last twelve are kept.
            Assert.Contains("failed againTraceList:\r\ntrace 2\r\ntrace 3\r\n", ReadShared(Path.Combine(dir, source + ".log")));
            Assert.Contains("trace 12\r\ntrace 13" + Environment.NewLine, ReadShared(Path.Combine(dir, source + ".log")));
            // The formatted message holds a stack frame line with the method signature, the
            // assembly name and its version.
            Assert.Contains("   at Void .ctor(System.String) in TORLATIX.Tools, Version=", ErrorHelper.FormatMessage(Assert.Throws<ArgumentException>(() => new VersionInfo("x"))));

            string original = Path.GetTempFileName();
            File.WriteAllText(original, "scan");
            // SaveFileCopy copies into the log folder and returns the name relative to it.
            string copy = log.SaveFileCopy(original);
            Assert.Equal("scan", File.ReadAllText(Path.Combine(dir, copy)));
            string stored = log.SaveText(source + ".txt", "text", System.Text.Encoding.UTF8);
            Assert.Equal("text", File.ReadAllText(Path.Combine(dir, stored)));
            // Position 1 means only the byte 8 lies ahead, and the test expects just that byte to
            // be copied and the position to be back at 1 afterwards.
            MemoryStream stream = new MemoryStream(new byte[] { 7, 8 });
            stream.Position = 1;
            Assert.Equal(new byte[] { 8 }, File.ReadAllBytes(Path.Combine(dir, log.SaveStreamCopy(stream))));
            Assert.Equal(1, stream.Position);
        }

        [Fact]
        public void FileLogRotatesALargeLogIntoTheUserLogsFolder()
        {
            string source = "ToolsRotate" + Guid.NewGuid().ToString("N");
            // Writes a file of a few bytes under the large limit so that the next log's limit of
            // 10 finds it too big.
            new FileLog(source, true, 1 << 20).Write("old line", System.Diagnostics.EventLogEntryType.Information);
            string kept = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // Redirects the per-user folder to an empty temporary one, so the rotation must create
            // the Logs folder itself.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Templates.TempFolder()); // a user without a Logs folder yet
            try
            {
                new FileLog(source, false, 10).Write("new line", System.Diagnostics.EventLogEntryType.Information);
                // The old file is kept as source + "1.log" in the user Logs folder, and a new file
                // is started in its place.
                Assert.Contains("old line", File.ReadAllText(ProgramFolders.UserFile("Logs", source + "1.log")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", kept);
            }
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"TORLATIX\PassportReader SDK");
            string text = ReadShared(Path.Combine(dir, source + ".log"));
            Assert.Contains("new line", text);
            Assert.DoesNotContain("old line", text);

            // the rotation can't make its folder: the log fails and leaves its file free
            string alone = Path.Combine(dir, source + "alone.log");
            File.WriteAllText(alone, "old line");
            // Pointing the variable at a file, not a folder, makes the Logs folder impossible to
            // create, so rotating the 8-byte file under a limit of 4 throws.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.GetTempFileName());
            try
            {
                Assert.ThrowsAny<IOException>(() => new FileLog(source + "alone", false, 4));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", kept);
            }
            // Holding the file with FileShare.None blocks the log until the timer closes the
            // handle after 10 ms.
            Stream held = File.Open(alone, FileMode.Open, FileAccess.ReadWrite, FileShare.None);

            // a file held for a moment by another writer is waited for
            using (new System.Threading.Timer(state => held.Close(), null, 10, System.Threading.Timeout.Infinite))
                new FileLog(source + "alone", false, 1 << 20).Write("after the wait", System.Diagnostics.EventLogEntryType.Information);
            Assert.Contains("after the wait", ReadShared(alone));
        }

        /// <summary>
        /// Opening with FileShare.ReadWrite lets the test read a file that a FileLog may still hold
        /// open for writing.
        /// </summary>
        static string ReadShared(string path)
        {
            using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }
    }

    public class SmallUtilitiesTests
    {
        [Fact] // job 29
        public void VersionsParseAndCompare()
        {
            VersionInfo v = new VersionInfo("1.5.2.113");
            // Parts compare in order: 1.5.2 beats 1.5.1 whatever the fourth part is, and a missing
            // part sorts below 113.
            Assert.True(v > new VersionInfo(1, 5, 1, 200));
            Assert.True(v > new VersionInfo(1, 5, 2));
            Assert.Equal(0, v.CompareTo(new VersionInfo(1, 5, 2, 113)));
            // Parts are numbers, not text, so 10 is greater than 5.
            Assert.True(v < new VersionInfo("1.10"));
            Assert.True(new VersionInfo("2") == new VersionInfo(2, 0));
            Assert.True(v == 1);
            Assert.Throws<ArgumentException>(() => new VersionInfo("1.x"));
            // A non-numeric part and a fifth part are both rejected.
            Assert.Throws<ArgumentException>(() => new VersionInfo("1.2.3.4.5"));

            // raw image of an indexed bitmap
            Bitmap indexed = new Bitmap(5, 3, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
            // Bitmap.Palette returns a copy, so the changed palette must be assigned back. A new
            // 8-bit image has every pixel at index 0, which now maps to red.
            System.Drawing.Imaging.ColorPalette palette = indexed.Palette;
            palette.Entries[0] = Color.Red;
            indexed.Palette = palette;
            Assert.Equal(Color.Red.ToArgb(), new TORLATIX.Tools.Images.RawImage(indexed).ColorImage().GetPixel(2, 1).ToArgb());
        }

        [Fact]
        public void StringBaseCoderRoundTrips()
        {
            StringBaseCoder coder = new StringBaseCoder();
            // 36 * 36 - 1 = 1295 is the largest two-digit value, coded as "zz"; "A" is not in the
            // default alphabet, so decoding it throws.
            Assert.Equal("zz", coder.Code(36 * 36 - 1));
            Assert.Equal(123456789L, coder.Decode(coder.Code(123456789L)));
            // With the alphabet "01", "101" decodes as binary: 4 + 0 + 1 = 5.
            Assert.Equal(5L, new StringBaseCoder("01").Decode("101"));
            Assert.Throws<ArgumentException>(() => coder.Decode("A"));
        }

        [Fact]
        public void IndexedListReportsEachChange()
        {
            AIndexedList<int, string> list = new AIndexedList<int, string>("Length");
            string changes = "";
            list.ListChanged += (l, type, index, item) => changes += type + ":" + index + ":" + item + ";";
            list.Add("a");
            list.Insert(0, "b");
            list[1] = "c";
            list.Remove("b");
            list.Remove("missing");
            list.Clear();
            // Insert b at 0 gives b,a, so setting index 1 replaces a with c. Removing a missing
            // item raises no event, and Clear reports index -1 with no item.
            Assert.Equal("Add:0:a;Add:0:b;Replace:1:c;Remove:0:b;Clear:-1:;", changes);
        }

        [Fact]
        public void ListingCanContinueOnlyWithoutErrors()
        {
            WorkListing listing = new WorkListing("task");
            Assert.True(listing.Apply(new SuccessResult("done")).CanContinue);
            listing.Apply(new FolderNotFoundError("nowhere"));
            Assert.False(listing.CanContinue);
            Assert.Contains("nowhere", listing.GetListing());
            // The user error text is kept as given, with the {0} placeholder left unformatted.
            Assert.Contains("{0} is open", listing.Apply(new UserErrorResult("{0} is open")).GetListing());
        }

        /// <summary>
        /// The hooks refuse negative values, refuse removing an element equal to 0, and refuse
        /// every clear.
        /// </summary>
        class VetoList : ControlledList<int>
        {
            protected override bool CanInsert(int index, int value) { return value >= 0; }
            protected override bool CanRemove(int index) { return this[index] != 0; }
            protected override bool CanClear() { return false; }
        }

        [Fact]
        public void ControlledListAsksBeforeEachChange()
        {
            // The collection initializer calls Add, so -1 is silently dropped.
            VetoList list = new VetoList { 0, 1, -1, 2 };
            Assert.Equal(new[] { 0, 1, 2 }, list);
            Assert.False(list.Remove(0));
            Assert.True(list.Remove(1));
            // Both assignments are expected to change nothing: index 0 holds 0, which CanRemove
            // refuses, and -5 fails CanInsert.
            list[0] = 5;
            list[1] = -5;
            list.Clear();
            Assert.Equal(new[] { 0, 2 }, list);
        }

        [Fact]
        public void ImageWorkCropsAndResizes()
        {
            Bitmap bmp = new Bitmap(40, 20);
            bmp.SetPixel(12, 6, Color.Red);
            // Subimage takes x, y, width and height. The pixel at (12,6) lands at (12-10, 6-5) =
            // (2,1) in the crop.
            Bitmap part = ImageWork.Subimage(bmp, 10, 5, 8, 4);
            Assert.Equal(new Size(8, 4), part.Size);
            Assert.Equal(Color.Red.ToArgb(), part.GetPixel(2, 1).ToArgb());
            // A zero width yields null instead of an empty bitmap.
            Assert.Null(ImageWork.Subimage(bmp, 10, 5, 0, 4));
            Assert.Equal(new Size(80, 10), ImageWork.Resize(bmp, 80, 10, InterpolationMode.Bicubic).Size);
        }
    }
}
