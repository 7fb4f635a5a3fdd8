// Stand-in for the calteFen service (see Program.cs): the server side of the MTOM message encoding
// that the library's Document, Revision and PersonalFile clients use.
// Mono's MTOM client sends "multipart/related" with no boundary in the HTTP Content-Type and puts the
// MIME header lines at the start of the body; this encoder reads the real content type from there.
// Replies are written as standard multipart MTOM with a fixed boundary, which Mono's client reads.
using System;
using System.IO;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml;

namespace CalteFenService
{
    public class MtomEncodingElement : MessageEncodingBindingElement
    {
        /// <summary>
        /// The setter ignores the value and the getter always gives SOAP 1.1 in this stub, unlike
        /// WCF's MtomMessageEncodingBindingElement, whose MessageVersion keeps the version that is
        /// set.
        /// </summary>
        public override MessageVersion MessageVersion { get { return MessageVersion.Soap11; } set { } }

        public override MessageEncoderFactory CreateMessageEncoderFactory() { return new MtomEncoderFactory(); }

        public override BindingElement Clone() { return new MtomEncodingElement(); }

        public override IChannelListener<TChannel> BuildChannelListener<TChannel>(BindingContext context)
        {
            context.BindingParameters.Add(this);
            return context.BuildInnerChannelListener<TChannel>();
        }

        public override bool CanBuildChannelListener<TChannel>(BindingContext context)
        {
            return context.CanBuildInnerChannelListener<TChannel>();
        }
    }

    class MtomEncoderFactory : MessageEncoderFactory
    {
        readonly MtomEncoder _encoder = new MtomEncoder();
        public override MessageEncoder Encoder { get { return _encoder; } }
        public override MessageVersion MessageVersion { get { return MessageVersion.Soap11; } }
    }

    class MtomEncoder : MessageEncoder
    {
        const string Boundary = "uuid:caltefen-stand-in+id=1";
        const string Start = "<http://tempuri.org/0>";

        public override string ContentType
        {
            get { return "multipart/related; type=\"application/xop+xml\"; boundary=\"" + Boundary + "\"; start=\"" + Start + "\"; start-info=\"text/xml\""; }
        }

        public override string MediaType { get { return "multipart/related"; } }

        public override MessageVersion MessageVersion { get { return MessageVersion.Soap11; } }

        /// <summary>
        /// Every content type is accepted in this stub, unlike WCF's own MTOM encoder, which checks
        /// the content type before reading a message.
        /// </summary>
        public override bool IsContentTypeSupported(string contentType) { return true; }

        public override Message ReadMessage(ArraySegment<byte> buffer, BufferManager bufferManager, string contentType)
        {
            byte[] bytes = new byte[buffer.Count];
            Array.Copy(buffer.Array, buffer.Offset, bytes, 0, buffer.Count);
            bufferManager.ReturnBuffer(buffer.Array);
            return ReadMessage(new MemoryStream(bytes), int.MaxValue, contentType);
        }

        public override Message ReadMessage(Stream stream, int maxSizeOfHeaders, string contentType)
        {
            var body = new MemoryStream();
            stream.CopyTo(body);
            byte[] bytes = body.ToArray();
            int start = 0;

            if (contentType == null || contentType.IndexOf("boundary", StringComparison.OrdinalIgnoreCase) < 0)
            {
                // The MIME header lines come first in the body, ended by an empty line.
                string text = Encoding.ASCII.GetString(bytes, 0, Math.Min(bytes.Length, 4096));
                int end = text.IndexOf("\r\n\r\n");
                if (end > 0 && !text.TrimStart().StartsWith("--"))
                {
                    foreach (string line in text.Substring(0, end).Replace("\r\n ", " ").Replace("\r\n\t", " ").Split(new[] { "\r\n" }, StringSplitOptions.None))
                        if (line.StartsWith("Content-Type:", StringComparison.OrdinalIgnoreCase))
                            contentType = line.Substring("Content-Type:".Length).Trim();
                    start = end + 4;
                }
            }

            var reader = XmlDictionaryReader.CreateMtomReader(new MemoryStream(bytes, start, bytes.Length - start),
                new[] { Encoding.UTF8 }, contentType, XmlDictionaryReaderQuotas.Max);
            return Message.CreateMessage(reader, maxSizeOfHeaders, MessageVersion);
        }

        public override ArraySegment<byte> WriteMessage(Message message, int maxMessageSize, BufferManager bufferManager, int messageOffset)
        {
            var stream = new MemoryStream();
            WriteMessage(message, stream);
            byte[] bytes = stream.ToArray();
            byte[] buffer = bufferManager.TakeBuffer(messageOffset + bytes.Length);
            Array.Copy(bytes, 0, buffer, messageOffset, bytes.Length);
            return new ArraySegment<byte>(buffer, messageOffset, bytes.Length);
        }

        public override void WriteMessage(Message message, Stream stream)
        {
            var writer = XmlDictionaryWriter.CreateMtomWriter(stream, Encoding.UTF8, int.MaxValue, "text/xml", Boundary, Start.Trim('<', '>'), false, false);
            message.WriteMessage(writer);
            writer.Flush();
        }
    }
}
