/*
 * Describes a service message with a title, a body and a list of actions. Each action subclass
 * fixes its MessageActionType through an override, and LinkAction also carries a Uri that only its
 * constructor sets.
 */
using System;
using System.Collections.Generic;

namespace Domain
{
    public class CancelAction : MessageAction
    {
        public override MessageActionType Type =>  MessageActionType.Cancel;
    }

    public class ExitAction : MessageAction
    {
        public override MessageActionType Type =>  MessageActionType.Exit;
    }

    public class LinkAction : MessageAction
    {
        public Uri Uri { get; private set; }

        public override MessageActionType Type =>  MessageActionType.Link;

        public LinkAction(Uri uri)
        {
            this.Uri = uri;
        }
    }

    /// <summary>
    /// Subclasses must supply Type, while Text is left for the caller to set.
    /// </summary>
    public abstract class MessageAction
    {
        public string Text { get; set; }

        public abstract MessageActionType Type { get; }
    }

    public class ServiceMessage
    {
        public string Title { get; set; }

        public string Body { get; set; }

        public List<MessageAction> Actions { get; set; }
    }
}
