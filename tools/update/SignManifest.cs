// Writes an update manifest (the XML that MiveZo.Core's Manifest class reads) and signs it, enveloped XML-DSig over the whole
// document with the certificate embedded, as SignatureVerification.VerifyXmlFile checks it.
// usage: mono SignManifest.exe <out.xml> <packageVersion> <updateUrl> <signer.cer> <signer.pvk>
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using Mono.Security.Authenticode;

class SignManifest
{
    static void Main(string[] args)
    {
        var doc = new XmlDocument { PreserveWhitespace = true };
        var root = (XmlElement)doc.AppendChild(doc.CreateElement("Manifest"));
        root.SetAttribute("Version", "1");
        string[,] elements = { { "UpdateUrl", args[2] }, { "PackageName", "MiveZo" }, { "PackageVersion", args[1] },
            { "Payload", "MiveZo.zip" }, { "UpdatePayload", "MiveZo.msi" }, { "UpdateBundle", "MiveZo.exe" } };
        for (int i = 0; i < elements.GetLength(0); i++)
            root.AppendChild(doc.CreateElement(elements[i, 0])).InnerText = elements[i, 1];

        var signed = new SignedXml(doc) { SigningKey = PrivateKey.CreateFromFile(args[4]).RSA };
        var reference = new Reference("");
        reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
        signed.AddReference(reference);
        signed.KeyInfo = new KeyInfo();
        signed.KeyInfo.AddClause(new KeyInfoX509Data(new X509Certificate2(args[3])));
        signed.ComputeSignature();
        root.AppendChild(doc.ImportNode(signed.GetXml(), true));
        doc.Save(args[0]);
    }
}
