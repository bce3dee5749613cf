/*
 * Holds the game's word data as public fields: the four groups of tile text, the words that are
 * accepted, and the working lists that selectedRimes and rimePickedList name. Scenes.BuildGame
 * reads onsetList1 and rimeList1 right after AddComponent, while only the field initialisers have
 * run, and labels the twelve starting tiles of each side from them. Awake runs later, when
 * Engine.Load wakes the scene, and points selectedRimes at the 1-point endings, so selectedRimes
 * is null during scene building. Every list is plain data here: nothing in this class checks,
 * sorts or changes it after Awake.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's word data. Beginnings (onsets) and endings (rimes) come in two groups: list 1 holds
/// the 1-point tiles and list 2 the 2-point ones. fullWordList holds every lower-case word of
/// Debian's wamerican list that one beginning and one ending make, except slurs and vulgar words,
/// which are left out; it was worked out once from that list and written out here.
/// </summary>
public class WordList : MonoBehaviour
{
    // single consonants, 1 point
    public string[] onsetList1 = {
        "b", "c", "d", "f", "g", "h", "j", "k", "l", "m", "n", "p", "r", "s", "t", "v", "w", "y",
        "z"
    };

    // blends and digraphs, 2 points
    public string[] onsetList2 = {
        "bl", "br", "ch", "cl", "cr", "dr", "fl", "fr", "gl", "gr", "pl", "pr", "sc", "sh", "sk",
        "sl", "sm", "sn", "sp", "st", "sw", "th", "tr", "wh"
    };

    // short endings, 1 point
    public string[] rimeList1 = {
        "ab", "ad", "ag", "am", "an", "ap", "at", "ed", "en", "et", "ib", "id", "ig", "in", "ip",
        "it", "ob", "og", "op", "ot", "ub", "ug", "um", "un", "ut"
    };

    // longer endings, 2 points
    public string[] rimeList2 = {
        "ack", "ake", "ale", "ame", "ank", "ash", "ay", "eed", "ell", "est", "ick", "ill", "ine",
        "ing", "ink", "ock", "oke", "ore", "uck", "ump", "unk"
    };

    // The 1-point endings that new rime tiles are drawn from.
    public string[] selectedRimes;

    // Every ending drawn so far.
    public List<string> rimePickedList = new List<string>();

    public int[] level1;
    public int[] level2;
    public int[] level3;
    public int[] level4;

    /// <summary>
    /// Entries are joins of one onset and one rime, in lower case, and an onset group can join an
    /// ending from either rime group: "bl" from onsetList2 with "ab" from rimeList1 gives "blab",
    /// and "c" from onsetList1 with "ake" from rimeList2 gives "cake". List&lt;string&gt;.Contains
    /// compares strings ordinally, one entry after another, so "Cake" would not match "cake", and a
    /// lookup costs up to the length of the whole list. It is a List rather than an array, so
    /// entries can be added or removed at run time.
    /// </summary>
    public List<string> fullWordList = new List<string> {
        "back", "bad", "bag", "bake", "bale", "ban", "bank", "bash", "bat", "bay", "bed", "bell",
        "best", "bet", "bib", "bid", "big", "bill", "bin", "bit", "blab", "black", "blame",
        "blank", "blat", "bled", "bleed", "blest", "bling", "blink", "blip", "blob", "block",
        "blog", "blot", "bob", "bog", "bop", "bore", "bot", "brad", "brag", "brake", "bran",
        "brash", "brat", "bray", "bred", "breed", "brick", "brig", "brine", "bring", "brink",
        "broke", "buck", "bug", "bum", "bump", "bun", "bunk", "but", "cab", "cad", "cake", "cam",
        "came", "can", "cap", "cash", "cat", "cell", "chad", "chap", "chat", "chest", "chick",
        "chid", "chill", "chin", "chip", "chit", "chock", "choke", "chop", "chore",
        "chuck", "chug", "chum", "chump", "chunk", "clack", "clad", "clam", "clan", "clank",
        "clap", "clash", "clay", "click", "cling", "clink", "clip", "clock", "clog",
        "clop", "clot", "club", "cluck", "clump", "clunk", "cob", "cog", "coke", "cop",
        "core", "cot", "crab", "crack", "crag", "cram", "crank", "crash", "cray", "creed",
        "crest", "crib", "crick", "crock", "crop", "cub", "cut", "dab", "dad", "dale",
        "dam", "dame", "dank", "dash", "day", "deed", "dell", "den", "did", "dig", "dill",
        "din", "dine", "ding", "dink", "dip", "dock", "dog", "dot", "drab", "drag", "drake",
        "dram", "drank", "dray", "drill", "drink", "drip", "drop", "drub", "drug", "drum", "drunk",
        "dub", "duck", "dug", "dump", "dun", "dunk", "fad", "fake", "fame", "fan", "fat",
        "fed", "feed", "fell", "fen", "fest", "fib", "fig", "fill", "fin", "fine", "fink", "fit",
        "flab", "flack", "flag", "flake", "flame", "flan", "flank", "flap", "flash", "flat",
        "flay", "fled", "flick", "fling", "flip", "flit", "flock", "flog", "flop", "flub", "flunk",
        "fob", "fog", "fop", "fore", "frack", "frag", "frame", "frank", "frat", "fray", "freed",
        "fret", "frill", "frock", "frog", "frump", "fum", "fun", "funk", "gab", "gad",
        "gag", "gale", "game", "gap", "gash", "gay", "geed", "gen", "get", "gig", "gill", "gin",
        "glad", "glen", "glib", "glob", "glop", "glum", "glut", "gob", "gore", "got", "grab",
        "grad", "gram", "gray", "greed", "grid", "grill", "grin", "grip", "grit", "grog", "grub",
        "gum", "gun", "gunk", "gut", "hack", "had", "hag", "hake", "hale", "ham", "hank", "hash",
        "hat", "hay", "heed", "hell", "hen", "hick", "hid", "hill", "hing", "hip", "hit", "hob",
        "hock", "hog", "hop", "hot", "hub", "hug", "hum", "hump", "hunk", "hut", "jab", "jack",
        "jag", "jam", "jay", "jell", "jest", "jet", "jib", "jig", "job", "jock", "jog", "joke",
        "jot", "jug", "jump", "junk", "jut", "kale", "ken", "kick", "kid", "kill", "kin", "king",
        "kink", "kit", "lab", "lack", "lad", "lag", "lake", "lam", "lame", "lank", "lap", "lash",
        "lat", "lay", "led", "lest", "let", "lib", "lick", "lid", "line", "link", "lip", "lit",
        "lob", "lock", "log", "lop", "lore", "lot", "luck", "lug", "lump", "mad", "make", "male",
        "man", "map", "mash", "mat", "may", "med", "men", "met", "mid", "mill", "min", "mine",
        "mink", "mob", "mock", "mop", "more", "muck", "mug", "mum", "nab", "nag", "name", "nap",
        "nay", "need", "nest", "net", "nib", "nick", "nine", "nip", "nit", "not", "nub", "nun",
        "nut", "pack", "pad", "pale", "pan", "pap", "pat", "pay", "peed", "pen", "pest", "pet",
        "pick", "pig", "pill", "pin", "pine", "ping", "pink", "pip", "pit", "plan", "plank",
        "play", "pled", "plop", "plot", "pluck", "plug", "plum", "plump", "plunk", "pock", "poke",
        "pop", "pore", "pot", "pram", "prank", "pray", "prig", "prop", "pub", "puck",
        "pug", "pump", "pun", "punk", "put", "rack", "rag", "rake", "ram", "ran", "rank", "rap",
        "rash", "rat", "ray", "red", "reed", "rest", "rib", "rick", "rid", "rig", "rill", "ring",
        "rink", "rip", "rob", "rock", "rot", "rub", "rug", "rum", "rump", "run", "rut", "sack",
        "sad", "sag", "sake", "sale", "same", "sank", "sap", "sash", "sat", "say", "scab", "scad",
        "scag", "scale", "scam", "scan", "scat", "score", "scum", "seed", "sell", "set", "shack",
        "shad", "shake", "shale", "sham", "shame", "shank", "shat", "shed", "shell",
        "shill", "shin", "shine", "ship", "shock", "shop", "shore", "shot", "shuck",
        "shun", "shut", "sick", "sill", "sin", "sine", "sing", "sink", "sip", "sit", "skid",
        "skill", "skin", "skip", "skit", "skunk", "slab", "slack", "slag", "slake", "slam", "slap",
        "slash", "slat", "slay", "sled", "slick", "slid", "sling", "slink", "slip", "slit", "slob",
        "slog", "slop", "slot", "slug", "slum", "slump", "slunk", "smack", "smash",
        "smell", "smit", "smock", "smog", "smoke", "smug", "smut", "snack", "snag", "snake",
        "snap", "snip", "snit", "snob", "snore", "snot", "snub", "snuck", "snug", "sob", "sock",
        "sop", "sore", "sot", "spake", "spam", "span", "spank", "spat", "spay", "sped", "speed",
        "spell", "spill", "spin", "spine", "spit", "spoke", "spore", "spot", "spun",
        "stab", "stack", "stag", "stake", "stale", "stank", "stash", "stat", "stay", "steed",
        "stick", "still", "sting", "stink", "stock", "stoke", "stop", "store", "stub", "stuck",
        "stump", "stun", "stunk", "sub", "suck", "sum", "sump", "sun", "sunk", "swab", "swag",
        "swam", "swan", "swank", "swap", "swash", "swat", "sway", "swell", "swig", "swill",
        "swine", "swing", "swop", "swore", "swum", "tab", "tack", "tad", "tag", "take", "tale",
        "tam", "tame", "tan", "tank", "tap", "tat", "teed", "tell", "ten", "test", "than", "thank",
        "that", "then", "thick", "thin", "thine", "thing", "think", "thug", "thump", "thunk",
        "tick", "till", "tin", "tine", "ting", "tip", "tog", "toke", "top", "tore", "tot",
        "track", "tram", "trap", "trash", "tray", "treed", "trick", "trig", "trill", "trip",
        "trot", "truck", "trump", "trunk", "tub", "tuck", "tug", "tun", "vale", "van", "vat",
        "vest", "vet", "vine", "wack", "wad", "wag", "wake", "wale", "wan", "wash", "way",
        "wed", "weed", "well", "wen", "west", "wet", "whack", "whale", "wham", "what", "when",
        "whet", "whine", "whip", "whit", "wick", "wig", "will", "win", "wine", "wing",
        "wink", "wit", "woke", "wore", "wot", "yack", "yam", "yank", "yap", "yell", "yen", "yest",
        "yet", "yip", "yock", "yoke", "yore", "yuck", "yum", "zap", "zed", "zen", "zest", "zing",
        "zip", "zit"
    };

    /// <summary>
    /// Called by the engine through reflection when the scene loads, after Scenes.Build has made
    /// every object of the scene, and not when the component is added.
    /// </summary>
    void Awake()
    {
        // Shares the array instead of copying it: writing selectedRimes[i] also changes
        // rimeList1[i], while assigning a new array to either field separates them.
        selectedRimes = rimeList1;
    }
}
