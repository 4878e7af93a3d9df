/*
 * Holds two fixed text tables as static arrays. autor gives who said each line and zitat gives the
 * lines, with nine entries each, so one index picks a matching author and quote. Both arrays are
 * public and can be changed at run time.
 */
namespace QuakeWarsPowerAdmin
{
    /// <summary>
    /// Has only static members, so callers use the arrays through the type name and never need an
    /// instance.
    /// </summary>
    struct Zitat
    {
        /// <summary>
        /// Entry i names the source of zitat[i]. Adding or removing an entry here without doing the
        /// same in zitat shifts the pairing, and an index can then be valid for one array but out
        /// of range for the other.
        /// </summary>
        public static string[] autor = new string[] {"Jean-Baptiste Henri Lacordaire",
                                                     "Immanuel Kant",
                                                     "Albert Einstein",
                                                     "John Fitzgerald Kennedy",
                                                     "Henry Ford",
                                                     "Benjamin Franklin",
                                                     "Jean-Jacques Rousseau?",
                                                     "Stephen Hawking",
                                                     "Al Gore"};

        /// <summary>
        /// Each quote is a single literal. One entry holds a non-ASCII ellipsis character, so the
        /// file must be saved in an encoding that keeps it intact.
        /// </summary>
        public static string[] zitat = new string[] {"Between the weak and the strong, it is freedom which oppresses and the law which sets free.",
                                                     "Act only on that maxim which you can at the same time will that it should become a universal law.",
                                                     "Peace cannot be achieved by force, only by understanding.",
                                                     "Mankind must put an end to war or war will put an end to mankind.",
                                                     "It is well enough that people of the nation do not understand our banking and monetary system, for if they did, I believe there would be a revolution before tomorrow morning.",
                                                     "Those who would give up Essential Liberty to purchase a little Temporary Safety, deserve neither Liberty nor Safety.",
                                                     "Liberty is not the freedom to do whatever we want, but not have to do what we don't want to do.",
                                                     "We have to reverse global warming urgently, if we still can.",
                                                     "Unless we stop dumping 70 million tons of global warming pollution into the atmosphere every 24 hours, which we are doing right now … the continued acceleration of this pollution would destroy the future of human civilization."
                                                    };
    }
}
