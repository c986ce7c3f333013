using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using TORLATIX.Objects;
using TORLATIX.Objects.Rules;
using TORLATIX.TemplateStorage;
using TORLATIX.Tools;
using TORLATIX.Tools.WorkResult;
using TORLATIX.Tools.Xml;
using Xunit;

namespace TORLATIX.Tests
{
    public static class Templates
    {
        /// <summary>
        /// Tests index Rules[0], Rules[1] and Rules[2] by the order of the rule tags here. Two
        /// fields are named Surname on purpose, so that lookups by index and by path can be told
        /// apart.
        /// </summary>
        public const string Xml = @"<template name='passport' caption='Паспорт' guid='6f1b5a5e-2b7d-4a53-9a43-3c6f2f3d1a01'>
  <field name='Main' caption='Main page'>
    <field name='Surname' original='PP_Surname' type='Text' required='true'/>
    <field name='Number' type='Text'/>
    <field name='Birth' type='DateTime'/>
    <field name='Photo' type='PictureValue'/>
  </field>
  <field name='Mrz'>
    <field name='Lines' type='Text' auxiliary='true'/>
    <field name='Country'/><field name='MrzSurname'/><field name='MrzName'/><field name='MrzNumber'/>
    <field name='Nationality'/><field name='BirthDate'/><field name='Sex'/><field name='ExpireDate'/>
    <field name='Surname' type='Text'/>
  </field>
  <rule type='char-change' name='digits' source='Number' search='OI' replace='01'/>
  <rule type='list-change' source='Surname' destination='MrzSurname' search='IVANOFF' replace='IVANOV' search-type='Fuzzy' differences='1' ignoreCase='true'/>
  <rule type='foreign' source='Lines' country='Country' surname='MrzSurname' name='MrzName' number='MrzNumber' nationality='Nationality' birth-date='BirthDate' sex='Sex' expire-date='ExpireDate'/>
</template>";

        public static WorkTemplate Create(string xml = Xml)
        {
            WorkTemplate template = new WorkTemplate(SimpleXmlTag.OpenString(xml));
            // A known body is set so that the save, load and clone tests can check that the bytes
            // survive.
            template.TemplateBody = new byte[] { 1, 2, 3 };
            return template;
        }

        /// <summary>Результат, как его строит RecognitionResultCreator: блоки листовых полей прямо под результатом</summary>
        public static RecognitionResult Result(WorkTemplate template, Dictionary<string, string> values)
        {
            RecognitionResult result = new RecognitionResult(template, null, 0, false);
            // A leaf whose name already has a block is skipped. Only the first Surname gets a
            // block, which is why result.Find("Surname[1]") later returns null.
            foreach (TemplateField leaf in template.GetLeafFields())
                if (!result.Blocks.Any(b => b.Field.Name == leaf.Name))
                {
                    ResultBlock block = new ResultBlock(leaf);
                    if (values.ContainsKey(leaf.Name))
                        block.TextValue = Chars(values[leaf.Name]);
                    result.Blocks.Add(block);
                }
            return result;
        }

        public static ParamString<ResultChar> Chars(string text)
        {
            ParamString<ResultChar> s = new ParamString<ResultChar>();
            for (int i = 0; i < text.Length; i++)
                s = s + new ResultChar(text[i], text[i] == 'I', new Rect(i * 10, 5, i * 10 + 9, 20));
            return s;
        }

        public static string TempFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "torlatix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }

    public class TemplateFileTests
    {
        [Fact] // job 16
        public void TemplateSavedAsDrdotLoadsAndClonesEqual()
        {
            WorkTemplate template = Templates.Create();
            string file = Path.Combine(Templates.TempFolder(), "passport.drdot");
            template.Save(file);
            WorkTemplate loaded = WorkTemplate.Load(file);

            Assert.Equal("passport", loaded.Name);
            Assert.Equal("Паспорт", loaded.Caption);
            Assert.Equal(new Guid("6f1b5a5e-2b7d-4a53-9a43-3c6f2f3d1a01"), loaded.Guid);
            Assert.Equal(new byte[] { 1, 2, 3 }, loaded.TemplateBody);
            Assert.Equal(new[] { "CharChangeRule", "ListChangeRule", "ForeignRule" }, loaded.Rules.Select(r => r.GetType().Name));
            TemplateField surname = loaded["Main/Surname"];
            Assert.Equal("PP_Surname", surname.Original);
            Assert.True(surname.Required);
            Assert.Equal(FieldValueType.DateTime, loaded["Birth"].Type);
            Assert.True(loaded["Lines"].Auxiliary);
            Assert.Equal("BirthDate", ((ForeignRule)loaded.Rules[2]).BirthDateField.Name);
            // Comparing the saved XML covers every field and rule, not just the attributes
            // asserted above.
            Assert.Equal(Xml(template), Xml(loaded));

            WorkTemplate clone = loaded.Clone();
            Assert.Equal(Xml(loaded), Xml(clone));
            // Rules of the clone must point to the clone's own fields, not to those of the
            // template it was cloned from.
            Assert.Same(clone["Number"], ((CharChangeRule)clone.Rules[0]).SourceField);
            clone.Save(file);
            Assert.Equal(new byte[] { 1, 2, 3 }, WorkTemplate.Load(file).TemplateBody);
        }

        static string Xml(WorkTemplate template)
        {
            SimpleXmlTag tag = SimpleXmlTag.Create("template");
            template.Save(tag);
            return tag.ToString();
        }

        [Fact]
        public void LeafFieldsAndPathsAgreeWithResults()
        {
            WorkTemplate template = Templates.Create();
            Assert.Equal(new[] { "Surname", "Number", "Birth", "Photo", "Lines" }, template.LeafFields.Take(5).Select(f => f.Name));
            // Main holds 4 leaves and Mrz holds 10 (Lines, the eight MRZ fields and the second
            // Surname), so 4 + 10 = 14.
            Assert.Equal(14, template.GetLeafFields().Count());
            foreach (TemplateField leaf in template.GetLeafFields())
                Assert.Equal(leaf.Name, leaf.Path);
            Assert.Equal("", template.Path);

            Assert.Same(template["Main"], template["Surname"].Parent);
            // The [1] index picks the second field named Surname, which is the one under Mrz.
            Assert.Same(template["Mrz/Surname"], template["Surname[1]"]);
            Assert.Same(template["Mrz"], template["Main/Surname/../../Mrz"]);
            // "Number/.." is Main, and Main's parent is the template itself.
            Assert.Same(template, template["Number/.."].Parent);
            // A leading "/" starts from the template root whatever field the lookup begins at.
            Assert.Same(template["Number"], template["Mrz"]["/Main/Number"]);
            Assert.Null(template["Nothing"]);
            // Going above the root yields null instead of throwing.
            Assert.Null(template[".."]);

            RecognitionResult result = Templates.Result(template, new Dictionary<string, string> { { "Number", "12" } });
            Assert.Equal("12", result[template["Number"].Path].StringValue);
        }
    }

    public class RuleTests
    {
        [Fact] // job 19
        public void ForeignRuleSplitsMrzIntoFields()
        {
            WorkTemplate template = Templates.Create();
            RecognitionResult result = Templates.Result(template, new Dictionary<string, string> {
                { "Lines", "P<RUSIVANOV<<IVAN<<<<<<<<<<<<<<<<<<<<<<<<<<<\r1234567<<0RUS8001014M2501015<<<<<<<<<<<<<<02" } });
            template.Rules[2].Process(result);

            Assert.Equal("RUS", result["Country"].StringValue);
            Assert.Equal("IVANOV", result["MrzSurname"].StringValue);
            Assert.Equal("IVAN", result["MrzName"].StringValue);
            Assert.Equal("1234567", result["MrzNumber"].StringValue);
            Assert.Equal("RUS", result["Nationality"].StringValue);
            Assert.Equal("800101", result["BirthDate"].StringValue);
            Assert.Equal("M", result["Sex"].StringValue);
            Assert.Equal("250101", result["ExpireDate"].StringValue);
            // "IVANOV" starts at index 5 of the first line, so its first char keeps the box 50 to
            // 59 built by Chars.
            Assert.Equal(new Rect(50, 5, 59, 20), result["MrzSurname"].TextValue[0].CharRect);

            // names of several parts, each parted by one filler
            result = Templates.Result(template, new Dictionary<string, string> {
                { "Lines", "P<RUSRIMSKAYA<KORSAKOVA<<ANNA<MARIA<<<<<<<<<<<<<<<<\r1234567<<0RUS8001014F2501015<<<<<<<<<<<<<<02" } });
            template.Rules[2].Process(result);
            // A single filler inside a name part becomes a space. A double filler separates the
            // surname from the given names.
            Assert.Equal("RIMSKAYA KORSAKOVA", result["MrzSurname"].StringValue);
            Assert.Equal("ANNA MARIA", result["MrzName"].StringValue);
        }

        [Fact]
        public void ForeignRuleStopsOnShortLines()
        {
            WorkTemplate template = Templates.Create();
            RecognitionResult result = Templates.Result(template, new Dictionary<string, string> { { "Lines", "P<RUSIVANOV<<IVAN<<<\r123" }, { "Sex", "F" } });
            template.Rules[2].Process(result);
            // The name still comes from the first line, even though the second line is too short.
            Assert.Equal("IVAN", result["MrzName"].StringValue);
            // Fields read from the second line are cleared rather than left as they were. Sex had
            // "F" before Process and ends up empty.
            Assert.Equal("", result["MrzNumber"].StringValue);
            Assert.Equal("", result["Sex"].StringValue);
        }

        [Fact]
        public void ListChangeRuleFindsStrongFuzzyAndRegex()
        {
            WorkTemplate template = Templates.Create();
            RecognitionResult result = Templates.Result(template, new Dictionary<string, string> { { "Surname", "ivanof" } });
            template.Rules[1].Process(result);
            Assert.Equal("IVANOV", result["MrzSurname"].StringValue);

            ListChangeRule rule = (ListChangeRule)PluginManager.CreateRule("list-change", template);
            rule.SourceField = rule.DestinationField = template["Number"];
            rule.Search = "NO";
            rule.Replace = "N";
            rule.IgnoreCase = true;
            // With IgnoreCase, both "No" and "nO" match "NO".
            Assert.Equal("N 5 N", rule.Process(Templates.Chars("No 5 nO")).ToString());
            rule.SearchType = ListChangeSearchType.Regex;
            rule.Search = @"(\d{2})(\d{4})";
            // {1} and {2} refer to the regex groups.
            rule.Replace = "{1} {2}";
            ParamString<ResultChar> changed = rule.Process(Templates.Chars("451234"));
            Assert.Equal("45 1234", changed.ToString());
            // The '1' was at index 2 of "451234", with box 20 to 29. After the space is inserted
            // it sits at index 3 and keeps that box.
            Assert.Equal(new Rect(20, 5, 29, 20), changed[3].CharRect);
        }

        [Fact]
        public void CharChangeRuleReplacesOneForOneKeepingRects()
        {
            WorkTemplate template = Templates.Create();
            RecognitionResult result = Templates.Result(template, new Dictionary<string, string> { { "Number", "4O I2" } });
            template.Rules[0].Process(result);
            ParamString<ResultChar> value = result["Number"].TextValue;
            Assert.Equal("40 12", value.ToString());
            // 'I' at index 3 becomes '1' but keeps its box (30 to 39) and the flag Chars set for
            // 'I'.
            Assert.Equal(new Rect(30, 5, 39, 20), value[3].CharRect);
            Assert.True(value[3].IsSuspicious);
        }

        [Fact]
        public void CharChangeRuleSavesAndClonesLikeItsSiblings()
        {
            WorkTemplate template = Templates.Create();
            CharChangeRule rule = (CharChangeRule)template.Rules[0];
            SimpleXmlTag tag = SimpleXmlTag.Create("rule");
            rule.Save(tag);
            // No destination attribute is written, matching the null DestinationField of the
            // clone.
            Assert.Equal("<rule type=\"char-change\" name=\"digits\" source=\"Number\" search=\"OI\" replace=\"01\" />", tag.ToString());
            CharChangeRule clone = (CharChangeRule)rule.Clone(template);
            Assert.Equal("01", clone.Replace);
            Assert.Null(clone.DestinationField);
            Assert.Same(template["Number"], clone.SourceField);

            // The search and replace strings differ in length. The error goes into the tag's
            // listing instead of being thrown.
            SimpleXmlTag bad = SimpleXmlTag.OpenString("<rule type='char-change' source='Number' search='OI' replace='0'/>");
            new CharChangeRule(bad, template);
            Assert.False(bad.Listing.CanContinue);
        }
    }

    public class TestModule : ExternalModule
    {
        public static int Started;
        public override void Init() { Started++; }
    }

    public class Sharpen : ImagePreprocessor
    {
        public Sharpen(string type) : base(type) { }
        public Sharpen(SimpleXmlTag tag) : base(tag) { }
        public override Bitmap ProcessImage(Bitmap bmp) { return bmp; }
        public override ImagePreprocessor Clone() { return new Sharpen(Type) { Name = Name, Enabled = Enabled }; }
    }

    public class PluginTests
    {
        [Fact] // job 20 (ModuleStorage: LicenceTests.InitReachesTheEngineAndEndsInTheLicenceRefusal)
        public void PluginManagerRefusesMalformedRulesAndPlugins()
        {
            WorkTemplate template = Templates.Create();
            SimpleXmlTag tag = SimpleXmlTag.OpenString("<rule type='unknown' source='Number'/>");
            Assert.Null(PluginManager.CreateRule(tag, template));
            Assert.IsType<IncorrectAttributeValueError>(tag.Listing[0]);
            // A type that is not a rule cannot be registered as one.
            Assert.Throws<ArgumentException>(() => PluginManager.RegisterRule<TestModule>("module"));
            // An image processor type that was never registered makes template loading throw.
            Assert.Throws<Exception>(() => Templates.Create(Templates.Xml.Replace("<rule type='char", "<imageprocs><imageproc type='blur'/></imageprocs><rule type='char")));
        }

        [Fact]
        public void RegisteredImageProcessorsRoundTripWithTheTemplate()
        {
            // The type must be registered before a template naming it is read; otherwise loading
            // throws, as the previous test shows.
            PluginManager.RegisterImageProcessor<Sharpen>("sharpen");
            WorkTemplate template = Templates.Create(Templates.Xml.Replace("<rule type='char", "<imageprocs><imageproc type='sharpen' name='s1' enabled='false'/></imageprocs><rule type='char"));
            WorkTemplate clone = template.Clone();
            SimpleXmlTag tag = SimpleXmlTag.Create("template");
            clone.Save(tag);
            ImagePreprocessor proc = new WorkTemplate(SimpleXmlTag.OpenString(tag.ToString())).ImageProcessors.Single();
            Assert.IsType<Sharpen>(proc);
            Assert.Equal("s1", proc.Name);
            Assert.False(proc.Enabled);
        }
    }

    public class ResultBlockTests
    {
        [Fact] // job 21
        public void BlocksFoundByPathAndSavedAsXml()
        {
            WorkTemplate template = Templates.Create();
            RecognitionResult result = Templates.Result(template, new Dictionary<string, string> { { "Number", "I5" } });
            ResultBlock number = result["Number"];
            number.Rect = new Rect(1, 2, 30, 40);
            ResultBlock inner = new ResultBlock(template["Country"]) { Parent = number };
            Assert.Same(number, inner.Parent);
            // "/" resolves to the result itself, even from a block two levels down.
            Assert.Same(result, inner.Find("/"));
            Assert.Same(result["Birth"], inner.Find("../../Birth"));
            Assert.Same(inner, result.Find("Number/Country"));
            Assert.Null(result.Find("Surname[1]"));
            Assert.False(result.Contains("Number/Nothing"));
            Assert.Null(inner.Find("../Country/Nothing"));
            // The indexer throws for an unknown path, whereas Find returns null and Contains
            // returns false.
            Assert.Throws<ArgumentOutOfRangeException>(() => result["Nothing"]);
            Assert.True(number.IsFound);
            Assert.False(result["Birth"].IsFound);

            SimpleXmlTag tag = SimpleXmlTag.Create("result");
            result.Save(tag);
            SimpleXmlTag saved = tag["blocks/block[@name='Number']"];
            Assert.Equal("I5", saved.Get("value", ""));
            Assert.Equal(50, saved.Get("quality", 0));
            // The stored width is right minus left: 30 - 1 = 29.
            Assert.Equal(29, saved.Get("w", 0));
            Assert.Equal(2, saved.Items("text/char").Count);
            Assert.Equal("Country", saved["blocks/block"].Get("name", ""));
            Assert.True(tag.Get("matched", false));

            // Clearing Parent also removes the block from its former parent's list.
            inner.Parent = null;
            Assert.Equal(0, number.Blocks.Count);
            Assert.Null(inner.Parent);
        }
    }

    public class ConnectorTests
    {
        [Fact] // job 23
        public void LocalConnectorHandsOutRegisteredObjects()
        {
            DistributedConnector.RegisterObject("answer", "42");
            // A null registration is handed back as null, unlike an unknown name, which throws.
            DistributedConnector.RegisterObject("none", null);
            LocalConnector connector = new LocalConnector();
            Assert.Equal("42", connector.GetObject<string>("answer"));
            Assert.Null(connector.GetObject<string>("none"));
            Assert.Throws<ArgumentOutOfRangeException>(() => connector.GetObject<string>("missing"));
            // The registered value is a string, so asking for it as int fails the cast.
            Assert.Throws<InvalidCastException>(() => connector.GetObject<int>("answer"));
        }

        [Fact]
        public void CacheDropsAnEntryWhenFull()
        {
            Cache<int, string> cache = new Cache<int, string>(2);
            cache[1] = "a";
            cache[2] = "b";
            cache[3] = "c";
            // Capacity is 2, so after the third insert exactly two of the three keys remain and
            // the newest is among them.
            Assert.Equal(2, new[] { 1, 2, 3 }.Count(cache.Contains));
            Assert.True(cache.Contains(3));
            // Break empties the cache completely.
            cache.Break();
            Assert.False(cache.Contains(3));
        }
    }

    public class TemplateStorageTests
    {
        [Fact] // job 17
        public void StorageOpensRemovesWithVetoAndCloses()
        {
            string dir = Templates.TempFolder();
            Templates.Create().Save(Path.Combine(dir, "passport.drdot"));
            Templates.Create(Templates.Xml.Replace("name='passport'", "name='visa'")).Save(Path.Combine(dir, "visa.drdot"));

            WorkTemplateStorage storage = WorkTemplateStorage.OpenStorage(dir);
            // Opening the same folder again returns the open storage instead of a new one.
            Assert.Same(storage, WorkTemplateStorage.OpenStorage(dir));
            Assert.Same(storage, WorkTemplateStorage.Current);
            Assert.Equal(new[] { "passport", "visa" }, storage.Select(t => t.Name).OrderBy(n => n));

            string removed = null;
            // A non-null string from the handler vetoes the removal and becomes the user error.
            // For "visa", the file must stay on disk.
            storage.CanTemplateRemoved += name => name == "visa" ? "in use" : null;
            storage.OnTemplateRemoved += name => removed = name;
            WorkListing refused = storage.RemoveTemplate("visa");
            Assert.IsType<UserErrorResult>(refused.Single());
            Assert.True(File.Exists(Path.Combine(dir, "visa.drdot")));

            Assert.True(storage.RemoveTemplate("passport").CanContinue);
            Assert.Equal("passport", removed);
            Assert.False(File.Exists(Path.Combine(dir, "passport.drdot")));
            Assert.Single(storage);

            storage.Close();
            // Close resets Current, so the next OpenStorage builds a new instance.
            Assert.Null(WorkTemplateStorage.Current);
            Assert.NotSame(storage, WorkTemplateStorage.OpenStorage(dir));

            string created = Path.Combine(dir, "new");
            // The true argument makes OpenLocal create the missing folder, which then holds no
            // templates.
            Assert.Empty(WorkTemplateStorage.OpenLocal(created, true));
            Assert.True(Directory.Exists(created));
            WorkTemplateStorage local = WorkTemplateStorage.Current;
            // Closing another storage leaves Current pointing at the local one.
            WorkTemplateStorage.OpenStorage(dir).Close();
            Assert.Same(local, WorkTemplateStorage.Current);
        }
    }

    public class TemplateInstallerTests
    {
        [Fact] // job 18
        public void TemplateLoadsFromFolderAndInstallsAsDrdot()
        {
            string dir = Templates.TempFolder();
            // The form attribute names a file whose bytes become TemplateBody.
            File.WriteAllText(Path.Combine(dir, "batchdesc.xml"), Templates.Xml.Replace("<template ", "<template form='form.xml' "));
            File.WriteAllText(Path.Combine(dir, "form.xml"), "<definition/>");
            WorkTemplate loaded;
            Assert.True(TemplateInstaller.LoadTemplate(dir, out loaded).CanContinue);
            Assert.Equal("<definition/>", System.Text.Encoding.UTF8.GetString(loaded.TemplateBody));
            string file = Path.Combine(dir, "any.drdot");
            loaded.Save(file);

            string target = Templates.TempFolder();
            TemplateInstaller.InstallTo(file, target);
            Assert.Equal("passport", WorkTemplate.Load(Path.Combine(target, "passport.drdot")).Name);
            TemplateInstaller.InstallLocal(file, target);
            Assert.Throws<Exception>(() => TemplateInstaller.InstallTo(Path.Combine(dir, "missing.drdot"), target));
        }

        [Fact]
        public void LoadsReportWhatIsWrong()
        {
            WorkTemplate loaded;
            string dir = Templates.TempFolder();
            Assert.IsType<FolderNotFoundError>(TemplateInstaller.LoadTemplate(Path.Combine(dir, "none"), out loaded).Single());
            Assert.IsType<DescriptionNotFoundError>(TemplateInstaller.LoadTemplate(dir, out loaded).Single());
            File.WriteAllText(Path.Combine(dir, "batchdesc.xml"), "<template");
            Assert.IsType<XmlParsingError>(TemplateInstaller.LoadTemplate(dir, out loaded).Single());
            File.WriteAllText(Path.Combine(dir, "batchdesc.xml"), "<template name='t' form='form.xml'/>");
            Assert.IsType<FormFileNotFoundError>(TemplateInstaller.LoadTemplate(dir, out loaded).Single());
            File.WriteAllText(Path.Combine(dir, "form.xml"), "");
            // The form file exists but the name attribute is missing, so only
            // AttributeNotFoundError is reported and no template comes back.
            File.WriteAllText(Path.Combine(dir, "batchdesc.xml"), "<template form='form.xml'/>");
            Assert.IsType<AttributeNotFoundError>(TemplateInstaller.LoadTemplate(dir, out loaded).Single());
            Assert.Null(loaded);

            File.WriteAllText(Path.Combine(dir, "bad.drdot"), "not a template");
            Assert.IsType<XmlParsingError>(TemplateInstaller.LoadTemplateFile(Path.Combine(dir, "bad.drdot"), out loaded).Single());
            // A missing .drdot file is reported as FormFileNotFoundError, not as a missing folder
            // or description.
            Assert.IsType<FormFileNotFoundError>(TemplateInstaller.LoadTemplateFile(Path.Combine(dir, "none.drdot"), out loaded).Single());
            Assert.Null(loaded);
        }
    }
}
