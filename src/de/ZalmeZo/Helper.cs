/*
 * Stores a client channel's WCF context dictionary in a file in the working directory, so a later
 * run can go on with the same context. SaveContext reads the context from the channel's
 * IContextManager and writes it with DataContractSerializer. LoadContext reads the file back, and
 * SetContext applies a dictionary to another channel. DeleteContext removes the file. Every file
 * error is swallowed.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel.Channels;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace de.ZalmeZo
{
    public class Helper
    {
        static readonly string TokenContextFileName = "token_context.bin";

        /// <summary>
        /// Returns null when the file is missing, cannot be read or holds no such dictionary, so a
        /// caller must check for null before passing the result to SetContext.
        /// </summary>
        public static IDictionary<string, string> LoadContext()
        {
            IDictionary<string, string> context = null;
            try
            {
                using (FileStream fs = new FileStream(TokenContextFileName, FileMode.Open, FileAccess.Read))
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<string, string>));
                    context = serializer.ReadObject(fs) as IDictionary<string, string>;
                    fs.Close();
                }
            }
            catch (Exception)
            {

            }
            return context;
        }

        public static void SaveContext(IClientChannel channel)
        {
            IContextManager contextManager = channel.GetProperty<IContextManager>();
            IDictionary<string, string> context = contextManager.GetContext();
            try
            {
                // FileMode.Create overwrites any earlier context file.
                using (FileStream fs = new FileStream(TokenContextFileName, FileMode.Create))
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<string, string>));
                    // Copies the context into a concrete Dictionary so that the written type
                    // matches the type the serializer declares and LoadContext expects.
                    serializer.WriteObject(fs, new Dictionary<string, string>(context));
                    fs.Close();
                }
            }
            catch (Exception)
            {

            }
        }

        public static void DeleteContext()
        {
            try
            {
                // File.Delete raises no error for a missing file; any other failure is ignored.
                File.Delete(TokenContextFileName);
            }
            catch (Exception)
            {

            }
        }

        public static void SetContext(IClientChannel channel, IDictionary<string, string> ctx)
        {
            IContextManager contextManager = channel.GetProperty<IContextManager>();
            contextManager.SetContext(ctx);
        }
    }
}
