/*
 * Holds search history, replace history and search options for serialization, either standalone or
 * bound to an ISearchSettings owner. Without an owner, the properties read and write the private
 * fields. With an owner, reads come from the owner and writes go to both the field and the owner.
 * Load copies the owner's current values into the fields, and FixupReferences attaches an owner
 * and pushes the field values into it. Values assigned before an owner exists are therefore kept
 * until FixupReferences runs.
 */
using System;
using System.Linq;
using Veldevik.Common;
using Veldevik.Editor.TextSource.MitaVo;

namespace Veldevik.Editor.MitaVo
{
    /// <summary>
    /// Xml search settings information.
    /// </summary>
    public class XmlSearchSettingsInfo : ISerializationInfo
    {
        private ISearchSettings owner;

        /// <summary>
        /// Defaults used when nothing is assigned and no owner is bound. The arrays are empty
        /// rather than null, so FixupReferences can push them into an owner's lists without
        /// failing.
        /// </summary>
        private SearchOptions searchOptions = EditConsts.DefaultSearchOptions;

        private string[] searchList = Array.Empty<string>();

        private string[] replaceList = Array.Empty<string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlSearchSettingsInfo"/>.
        /// </summary>
        public XmlSearchSettingsInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlSearchSettingsInfo"/>.
        /// </summary>
        public XmlSearchSettingsInfo(ISearchSettings owner)
            : this()
        {
            this.owner = owner;
        }

        /// <summary>
        /// Gets or sets search list.
        /// </summary>
        public string[] SearchList
        {
            get
            {
                if (owner != null)
                {
                    // Returns a fresh copy, so changing the returned array does not alter the
                    // owner's list; for example, an owner list of two strings gives a new
                    // two-element array.
                    string[] arr = new string[owner.SearchList.Count];

                    for (int i = 0; i < owner.SearchList.Count; i++)
                    {
                        arr[i] = owner.SearchList[i];
                    }

                    return arr;
                }

                return searchList;
            }

            set
            {
                // The field is updated even when an owner is bound, so a later FixupReferences
                // pushes this value.
                searchList = value;

                if (owner != null)
                {
                    // The owner's list is cleared and refilled, not merged, so its previous
                    // entries are replaced; value must not be null here because it is enumerated
                    // after the clear.
                    owner.SearchList.Clear();

                    foreach (string line in value)
                    {
                        owner.SearchList.Add(line);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets replace list.
        /// </summary>
        public string[] ReplaceList
        {
            get
            {
                if (owner != null)
                {
                    // Same copying as in SearchList, applied to the owner's replace list.
                    string[] arr = new string[owner.ReplaceList.Count];

                    for (int i = 0; i < owner.ReplaceList.Count; i++)
                    {
                        arr[i] = owner.ReplaceList[i];
                    }

                    return arr;
                }

                return replaceList;
            }

            set
            {
                replaceList = value;

                if (owner != null)
                {
                    owner.ReplaceList.Clear();

                    foreach (string line in value)
                    {
                        owner.ReplaceList.Add(line);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets search option.
        /// </summary>
        public SearchOptions SearchOptions
        {
            get
            {
                if (owner == null)
                    return searchOptions;
                else
                    return owner.SearchOptions;
            }

            set
            {
                searchOptions = value;

                if (owner != null)
                    owner.SearchOptions = value;
            }
        }

        /// <summary>
        /// Loads all data from owner.
        /// </summary>
        public virtual void Load()
        {
            if (owner == null)
            {
                return;
            }

            // Each read goes through the property getter, which returns the owner's value because
            // owner is non-null at this point.
            searchList = SearchList;
            replaceList = ReplaceList;
            searchOptions = SearchOptions;
        }

        /// <inheritdoc/>
        public virtual void FixupReferences(object owner)
        {
            // This is a cast, so an owner that is not ISearchSettings throws InvalidCastException.
            // A null owner leaves the instance unbound, and the assignments below then only
            // rewrite the fields.
            this.owner = (ISearchSettings)owner;

            // Assigning through the properties pushes the held values into the newly attached
            // owner.
            SearchList = searchList;
            ReplaceList = replaceList;
            SearchOptions = searchOptions;
        }
    }
}
