// Stand-in for the hidden-string store App.Resources.StringTable (ElreRen), which is not part of the sources.
// The real texts stay hidden: each method returns its own name as a placeholder, except where
// its callers need a value of another shape (NOTES.md decision 1): those say which callers.
namespace App.Resources
{
    internal static class StringTable
    {
        internal static string GetText0() { return "GetText0"; }
        internal static string GetText1() { return "H"; } // Old-Testament mark of a Strong's number, compared with its first character (BibleStore.SetStrongsForUse); "H" as in Words
        internal static string GetText2() { return "GetText2"; }
        internal static string GetText3() { return "GetText3"; }
        internal static string GetText4() { return "GetText4"; }
        internal static string GetText5() { return "s"; } // timestamp format of a verse-history row (BibleStore.AddVerseHist)
        internal static string GetText6() { return "65"; } // book part of the last verse keys (BibleStore.IsLastChapter, IsLastBook)
        internal static string GetText7() { return "021"; } // chapter part of the last chapter's keys (BibleStore.IsLastChapter)
        internal static string GetText8() { return "00"; } // book-number format of a verse key, and the first book's part (Books, Csearch, BibleStore.IsFirstChapter)
        internal static string GetText9() { return "000"; } // chapter/verse format of a verse key, and the first chapter's, verse's and word's part (Books, Csearch, Topics, BibleStore)
        internal static string GetText10() { return "GetText10"; }
        internal static string GetText11() { return "GetText11"; }
        internal static string GetText12() { return "GetText12"; }
        internal static string GetText13() { return "GetText13"; }
        internal static string GetText14() { return "GetText14"; }
        internal static string GetText15() { return "GetText15"; }
        internal static string GetText16() { return "GetText16"; }
        internal static string GetText17() { return "GetText17"; }
        internal static string GetText18() { return "GetText18"; }
        internal static string GetText19() { return "GetText19"; }
        internal static string GetText20() { return "GetText20"; }
        internal static string GetText21() { return "GetText21"; }
        internal static string GetText22() { return "GetText22"; }
        internal static string GetText23() { return "GetText23"; }
        internal static string GetText24() { return "GetText24"; }
        internal static string GetText25() { return "GetText25"; }
        internal static string GetText26() { return "GetText26"; }
        internal static string GetText27() { return "GetText27"; }
        internal static string GetText28() { return "GetText28"; }
        internal static string GetText29() { return "GetText29"; }
        internal static string GetText30() { return "GetText30"; }
        internal static string GetText31() { return "GetText31"; }
        internal static string GetText32() { return "GetText32"; }
        internal static string GetText33() { return "GetText33"; }
        internal static string GetText34() { return "GetText34"; }
        internal static string GetText35() { return "GetText35"; }
        internal static string GetText36() { return "GetText36"; }
        internal static string GetText37() { return "GetText37"; }
        internal static string GetText38() { return "GetText38"; }
        internal static string GetText39() { return "GetText39"; }
        internal static string GetText40() { return "GetText40"; }
        internal static string GetText41() { return "GetText41"; }
        internal static string GetText42() { return "GetText42"; }
        internal static string GetText43() { return "GetText43"; }
        internal static string GetText44() { return "GetText44"; }
        internal static string GetText45() { return "GetText45"; }
        internal static string GetText46() { return "GetText46"; }
        internal static string GetText47() { return "GetText47"; }
        internal static string GetText48() { return "GetText48"; }
        internal static string GetText49() { return "GetText49"; }
        internal static string GetText50() { return "GetText50"; }
        internal static string GetText51() { return "GetText51"; }
        internal static string GetText52() { return "GetText52"; }
        internal static string GetText53() { return "GetText53"; }
        internal static string GetText54() { return "GetText54"; }
        internal static string GetText55() { return "GetText55"; }
        internal static string GetText56() { return "GetText56"; }
        internal static string GetText57() { return "GetText57"; }
        internal static string GetText58() { return "GetText58"; }
        internal static string GetText59() { return "GetText59"; }
        internal static string GetText60() { return "GetText60"; }
        internal static string GetText61() { return "GetText61"; }
        internal static string GetText62() { return "GetText62"; }
        internal static string GetText63() { return "GetText63"; }
        internal static string GetText64() { return "GetText64"; }
        internal static string GetText65() { return "GetText65"; }
        internal static string GetText66() { return "GetText66"; }
        internal static string GetText67() { return "GetText67"; }
        internal static string GetText68() { return "GetText68"; }
        internal static string GetText69() { return "GetText69"; }
        internal static string GetText70() { return "GetText70"; }
        internal static string GetText71() { return "GetText71"; }
        internal static string GetText72() { return "GetText72"; }
        internal static string GetText73() { return "GetText73"; }
        internal static string GetText74() { return "GetText74"; }
        internal static string GetText75() { return "GetText75"; }
        internal static string GetText76() { return "GetText76"; }
        internal static string GetText77() { return "GetText77"; }
        internal static string GetText78() { return "GetText78"; }
        internal static string GetText79() { return "GetText79"; }
        internal static string GetText80() { return "GetText80"; }
        internal static string GetText81() { return "GetText81"; }
        internal static string GetText82() { return "GetText82"; }
        internal static string GetText83() { return "GetText83"; }
        internal static string GetText84() { return "GetText84"; }
        internal static string GetText85() { return "GetText85"; }
        internal static string GetText86() { return "GetText86"; }
        internal static string GetText87() { return "GetText87"; }
        internal static string GetText88() { return "GetText88"; }
        internal static string GetText89() { return "GetText89"; }
        internal static string GetText90() { return "GetText90"; }
        internal static string GetText91() { return "GetText91"; }
        internal static string GetText92() { return "GetText92"; }
        internal static string GetText93() { return "GetText93"; }
        internal static string GetText94() { return "GetText94"; }
        internal static string GetText95() { return "GetText95"; }
        internal static string GetText96() { return "GetText96"; }
        internal static string GetText97() { return "GetText97"; }
        internal static string GetText98() { return "GetText98"; }
        internal static string GetText99() { return "GetText99"; }
        internal static string GetText100() { return "GetText100"; }
        internal static string GetText101() { return "GetText101"; }
        internal static string GetText102() { return "GetText102"; }
        internal static string GetText103() { return "GetText103"; }
        internal static string GetText104() { return "GetText104"; }
        internal static string GetText105() { return "GetText105"; }
        internal static string GetText106() { return "GetText106"; }
        internal static string GetText107() { return "GetText107"; }
        internal static string GetText108() { return "GetText108"; }
        internal static string GetText109() { return "GetText109"; }
        internal static string GetText110() { return "GetText110"; }
        internal static string GetText111() { return "GetText111"; }
        internal static string GetText112() { return "GetText112"; }
        internal static string GetText113() { return "GetText113"; }
        internal static string GetText114() { return "GetText114"; }
        internal static string GetText115() { return "GetText115"; }
        internal static string GetText116() { return "GetText116"; }
        internal static string GetText117() { return "GetText117"; }
        internal static string GetText118() { return "GetText118"; }
        internal static string GetText119() { return "GetText119"; }
        internal static string GetText120() { return "GetText120"; }
        internal static string GetText121() { return "GetText121"; }
        internal static string GetText122() { return "GetText122"; }
        internal static string GetText123() { return "GetText123"; }
        internal static string GetText124() { return "GetText124"; }
        internal static string GetText125() { return "GetText125"; }
        internal static string GetText126() { return "GetText126"; }
        internal static string GetText127() { return "GetText127"; }
        internal static string GetText128() { return "GetText128"; }
        internal static string GetText129() { return "GetText129"; }
        internal static string GetText130() { return "GetText130"; }
        internal static string GetText131() { return "GetText131"; }
        internal static string GetText132() { return "GetText132"; }
        internal static string GetText133() { return "GetText133"; }
        internal static string GetText134() { return "GetText134"; }
        internal static string GetText135() { return "GetText135"; }
        internal static string GetText136() { return "GetText136"; }
        internal static string GetText137() { return "GetText137"; }
        internal static string GetText138() { return "GetText138"; }
        internal static string GetText139() { return "GetText139"; }
        internal static string GetText140() { return "GetText140"; }
        internal static string GetText141() { return "GetText141"; }
        internal static string GetText142() { return "GetText142"; }
        internal static string GetText143() { return "GetText143"; }
        internal static string GetText144() { return "GetText144"; }
        internal static string GetText145() { return "GetText145"; }
        internal static string GetText146() { return "GetText146"; }
        internal static string GetText147() { return "GetText147"; }
        internal static string GetText148() { return "GetText148"; }
        internal static string GetText149() { return "GetText149"; }
        internal static string GetText150() { return "GetText150"; }
        internal static string GetText151() { return "GetText151"; }
        internal static string GetText152() { return "GetText152"; }
        internal static string GetText153() { return "GetText153"; }
        internal static string GetText154() { return "GetText154"; }
        internal static string GetText155() { return "GetText155"; }
        internal static string GetText156() { return "GetText156"; }
        internal static string GetText157() { return "GetText157"; }
        internal static string GetText158() { return "GetText158"; }
        internal static string GetText159() { return "GetText159"; }
        internal static string GetText160() { return "GetText160"; }
        internal static string GetText161() { return "GetText161"; }
        internal static string GetText162() { return "GetText162"; }
        internal static string GetText163() { return "GetText163"; }
        internal static string GetText164() { return "GetText164"; }
        internal static string GetText165() { return "GetText165"; }
        internal static string GetText166() { return "GetText166"; }
        internal static string GetText167() { return "GetText167"; }
        internal static string GetText168() { return "GetText168"; }
        internal static string GetText169() { return "GetText169"; }
        internal static string GetText170() { return "GetText170"; }
        internal static string GetText171() { return "GetText171"; }
        internal static string GetText172() { return "GetText172"; }
        internal static string GetText173() { return "GetText173"; }
        internal static string GetText174() { return "GetText174"; }
        internal static string GetText175() { return "GetText175"; }
        internal static string GetText176() { return "GetText176"; }
        internal static string GetText177() { return "GetText177"; }
        internal static string GetText178() { return "GetText178"; }
        internal static string GetText179() { return "GetText179"; }
        internal static string GetText180() { return "GetText180"; }
        internal static string GetText181() { return "GetText181"; }
        internal static string GetText182() { return "GetText182"; }
        internal static string GetText183() { return "GetText183"; }
        internal static string GetText184() { return "GetText184"; }
        internal static string GetText185() { return "GetText185"; }
        internal static string GetText186() { return "GetText186"; }
        internal static string GetText187() { return "GetText187"; }
        internal static string GetText188() { return "GetText188"; }
        internal static string GetText189() { return "GetText189"; }
        internal static string GetText190() { return "GetText190"; }
        internal static string GetText191() { return "GetText191"; }
        internal static string GetText192() { return "GetText192"; }
        internal static string GetText193() { return "GetText193"; }
        internal static string GetText194() { return "GetText194"; }
        internal static string GetText195() { return "GetText195"; }
        internal static string GetText196() { return "GetText196"; }
        internal static string GetText197() { return "GetText197"; }
        internal static string GetText198() { return "GetText198"; }
        internal static string GetText199() { return "GetText199"; }
        internal static string GetText200() { return "GetText200"; }
        internal static string GetText201() { return "GetText201"; }
        internal static string GetText202() { return ""; } // the "nothing" value: failed lookups, empty fields, start values (Books, Csearch, Topics)
        internal static string GetText203() { return "39"; } // book part of the first New-Testament book, where GetPrevBook changes testament (Books)
        internal static string GetText204() { return "38000000"; } // key in the last Old-Testament book, where the previous moves change testament (Books)
        internal static string GetText205() { return "000000"; } // chapter and verse part of a book's first key (Books.GetPrevBook, GetNextBook)
        internal static string GetText206() { return "38003"; } // book and chapter of the last Old-Testament chapter (Books.GetNextChapter)
        internal static string GetText207() { return "39000000"; } // first New-Testament key, where the next moves change testament (Books)
        internal static string GetText208() { return "39000"; } // book and chapter of the first New-Testament chapter (Books.GetPrevChapter)
        internal static string GetText209() { return "38"; } // book part of the last Old-Testament book (Books.GetPrevChapter, GetNextBook)
        internal static string GetText210() { return "chp"; } // link code of the previous-chapter link (Books); RequestHandler compares hk.bI
        internal static string GetText211() { return "chn"; } // link code of the next-chapter link (Books); RequestHandler compares hk.bg
        internal static string GetText212() { return "GetText212"; }
        internal static string GetText213() { return "GetText213"; }
        internal static string GetText214() { return "GetText214"; }
        internal static string GetText215() { return "GetText215"; }
        internal static string GetText216() { return "vrs"; } // link code of the verse link (Books); RequestHandler compares hk.Bw
        internal static string GetText217() { return "GetText217"; }
        internal static string GetText218() { return "GetText218"; }
        internal static string GetText219() { return "GetText219"; }
        internal static string GetText220() { return "GetText220"; }
        internal static string GetText221() { return "GetText221"; }
        internal static string GetText222() { return "GetText222"; }
        internal static string GetText223() { return "GetText223"; }
        internal static string GetText224() { return "GetText224"; }
        internal static string GetText225() { return "GetText225"; }
        internal static string GetText226() { return "GetText226"; }
        internal static string GetText227() { return "GetText227"; }
        internal static string GetText228() { return "GetText228"; }
        internal static string GetText260() { return "G"; } // Font_Size format, read back with float.TryParse (Csettings)
        internal static string GetText274() { return "GetText274"; }
        internal static string GetText275() { return "GetText275"; }
        internal static string GetText280() { return "GetText280"; }
        internal static string GetText283() { return "/"; } // path separator before the topics file name (Topics.LoadTopicTables)
        internal static string GetText288() { return "GetText288"; }
        internal static string GetText289() { return "GetText289"; }
        internal static string GetText297() { return "GetText297"; }
        internal static string GetText306() { return "GetText306"; }
        internal static string GetText326() { return "GetText326"; }
        internal static string GetText334() { return "00000"; } // bookmark counter format; BookMarkSort orders these as text, so one width (Csettings)
        internal static string GetText335() { return "00000000"; } // first verse key, which has no previous topic link (Topics.LoadTopics)
        internal static string GetText336() { return "tpp"; } // link code of the previous-verse link (Topics.LoadTopics); RequestHandler compares hk.bJ
        internal static string GetText337() { return "65021020"; } // last verse key, which has no next topic link (Topics.LoadTopics)
        internal static string GetText338() { return "exn"; } // link code of the next-verse link (Topics.LoadTopics); RequestHandler compares hk.bH
        internal static string GetText340() { return "GetText340"; }
        internal static string GetText354() { return "GetText354"; }
        internal static string GetText356() { return "GetText356"; }
        internal static string GetText357() { return "000000"; } // chapter and verse part of a book's first key (Csearch.SearchVerseNum)
        internal static string GetText358() { return "GetText358"; }
        internal static string GetText359() { return "GetText359"; }
        internal static string GetText360() { return "GetText360"; }
        internal static string GetText361() { return "GetText361"; }
        internal static string GetText362() { return "GetText362"; }
        internal static string GetText363() { return "GetText363"; }
        internal static string GetText364() { return "GetText364"; }
        internal static string GetText365() { return "GetText365"; }
        internal static string GetText366() { return "GetText366"; }
        internal static string GetText367() { return "GetText367"; }
        internal static string GetText368() { return "srh"; } // link code of the search-result link (Csearch); RequestHandler compares hk.By
        internal static string GetText369() { return "GetText369"; }
        internal static string GetText370() { return "GetText370"; }
        internal static string GetText371() { return "GetText371"; }
        internal static string GetText372() { return "GetText372"; }
        internal static string GetText373() { return "GetText373"; }
        internal static string GetText374() { return "GetText374"; }
        internal static string GetText375() { return "sst"; } // link code of the Strong's link (Csearch); RequestHandler compares hk.BX
        internal static string GetText376() { return "GetText376"; }
        internal static string GetText377() { return "GetText377"; }
        internal static string GetText378() { return "GetText378"; }
        internal static string GetText379() { return "GetText379"; }
        internal static string GetText380() { return "GetText380"; }
        internal static string GetText381() { return "GetText381"; }
        internal static string GetText382() { return "GetText382"; }
        internal static string GetText383() { return "GetText383"; }
        internal static string GetText384() { return "GetText384"; }
        internal static string GetText385() { return "GetText385"; }
        internal static string GetText386() { return "GetText386"; }
        internal static string GetText387() { return "GetText387"; }
        internal static string GetText388() { return "GetText388"; }
        internal static string GetText389() { return "GetText389"; }
        internal static string GetText390() { return "GetText390"; }
        internal static string GetText391() { return "/"; } // path separator before the settings file names (Csettings)
        internal static string GetText392() { return "GetText392"; }
        internal static string GetText393() { return "|"; } // marker before a verse key in topic text, and list separator of GetTopicBooks (Topics)
        internal static string GetText394() { return "tpv"; } // link code of the verse link of a topic text (Topics); RequestHandler compares hk.Bz
        internal static string GetText395() { return "--"; } // range marker between two verse keys in topic text (Topics.LoadTopicDefinition)
        internal static string GetText396() { return "GetText396"; }
        internal static string GetText397() { return "GetText397"; }
        internal static string GetText398() { return "GetText398"; }
        internal static string GetText399() { return "GetText399"; }
        internal static string GetText400() { return "GetText400"; }
        internal static string GetText401() { return "GetText401"; }
        internal static string GetText402() { return "GetText402"; }
        internal static string GetText403() { return "GetText403"; }
        internal static string GetText404() { return "GetText404"; }
        internal static string GetText405() { return "GetText405"; }
        internal static string GetText406() { return "top"; } // link code of the topic link (Topics.LoadTopics); RequestHandler compares hk.BY
        internal static string GetText407() { return "GetText407"; }
    }
}
