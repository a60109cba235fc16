/*
 * Serializable result sets and a comment record for a web service, plus helpers that read paging
 * values from the current request's query string. Comment can be refreshed from another instance
 * or cast into a syndication feed item. Utilities reads WebOperationContext.Current, so its
 * methods work only while a WCF web operation is being handled, and GetPageInfo is built on
 * GetFromQueryString.
 */
using System.ServiceModel.Syndication;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.ServiceModel.Activation;
using System.ServiceModel.Description;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace RALVAVAN
{
    [DataContract]
    public class PostResultSet
    {
        private List<Post> _posts;
        [DataMember]
        public List<Post> Posts
        {
            // DataContractSerializer does not run constructors, so the list is created on first
            // read; the getter never returns null, and after null is set the next read yields a
            // fresh empty list.
            get
            {
                if (_posts == null)
                {
                    _posts = new List<Post>();
                }
                return _posts;
            }
            set { _posts = value; }
        }
        [DataMember]
        public int TotalCount { get; set; }
        [DataMember]
        public int Start { get; set; }
    }

    [DataContract]
    public class Comment
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public int PostId { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public string WebSite { get; set; }
        [DataMember]
        public string Content { get; set; }
        /// <summary>
        /// Optional on input: a payload without it leaves DateTime.MinValue, which the syndication
        /// cast then uses as the publish date.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime DateCreated { get; set; }
        [DataMember(IsRequired = false)]
        public DateTime DateModified { get; set; }

        /// <summary>
        /// Copies only the editable fields; Id, PostId and DateCreated stay, and DateModified takes
        /// the local time. A null argument changes nothing, not even DateModified.
        /// </summary>
        public void Update(Comment comment)
        {
            if (comment == null)
            {
                return;
            }
            Name = comment.Name;
            WebSite = comment.WebSite;
            Email = comment.Email;
            Content = comment.Content;
            DateModified = DateTime.Now;
        }

        /// <summary>
        /// Builds one author from Name, Email and WebSite and takes both dates from DateCreated, so
        /// DateModified never reaches the feed; Id 42 gives item id "comment-42", and Content is
        /// marked as HTML.
        /// </summary>
        public static explicit operator SyndicationItem(Comment comment)
        {
            if (comment == null)
            {
                return null;
            }
            SyndicationItem item = new SyndicationItem();
            item.Authors.Add(new SyndicationPerson()
            {
                Name = comment.Name,
                Email = comment.Email,
                Uri = comment.WebSite
            });

            item.PublishDate = comment.DateCreated;
            item.LastUpdatedTime = comment.DateCreated;
            item.Id = "comment-" + comment.Id.ToString();
            item.Content = SyndicationContent.CreateHtmlContent(comment.Content);
            return item;
        }
    }

    [DataContract]
    public class CommentResultSet
    {
        private List<Comment> _comments;
        [DataMember]
        public List<Comment> Comments
        {
            // Same lazy creation as PostResultSet.Posts.
            get
            {
                if (_comments == null)
                {
                    _comments = new List<Comment>();
                }
                return _comments;
            }
            set { _comments = value; }
        }
        [DataMember]
        public int TotalCount { get; set; }
        [DataMember]
        public int Start { get; set; }
    }

    public static class Utilities
    {
        /// <summary>
        /// Missing or unparsable values fall back: start to 0, maxresults to 25 when capping is
        /// asked for, else Int32.MaxValue. For "?start=10&amp;maxresults=x" with capping this
        /// yields start 10, maxresults 25.
        /// </summary>
        public static void GetPageInfo(out int start, out int maxresults, bool capMaxResultsDefault)
        {
            if (!GetFromQueryString("start", out start))
            {
                start = 0;
            }
            if (!GetFromQueryString("maxresults", out maxresults))
            {
                maxresults = capMaxResultsDefault ? 25 : Int32.MaxValue;
            }
        }
        /// <summary>
        /// The indexer gives null for an absent key; the empty check short-circuits before parsing,
        /// and on either failure value is 0 and false is returned.
        /// </summary>
        public static bool GetFromQueryString(String name, out int value)
        {
            value = 0;
            string valueString = WebOperationContext
                                        .Current
                                        .IncomingRequest
                                        .UriTemplateMatch
                                        .QueryParameters[name];

            return !String.IsNullOrEmpty(valueString) && Int32.TryParse(valueString, out value);
        }
        /// <summary>
        /// bool.TryParse accepts "true" or "false" in any letter case; anything else, or a missing
        /// key, gives false.
        /// </summary>
        public static bool GetBooleanFromQueryString(string name)
        {
            bool b = false;

            string valueString = WebOperationContext.Current.IncomingRequest.UriTemplateMatch.QueryParameters[name];
            bool.TryParse(valueString, out b);
            return b;
        }
    }
}
