/*
 * Holds one set of printed receipt fields as strings and checks them against an expected set. The
 * constructors only copy their arguments, and the longer one also sets RefAmount. Compare tests
 * each field with ordinal string equality and appends a line naming the field with both values for
 * every mismatch. It reports success by whether the results list ends up empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Elmetor.PosCore.Checks
{
    /// <summary>
    /// Used in testing Canada SRM
    /// </summary>
    class SRM_Print_Results
    {
        /// <summary>
        /// Confirmation type; Used as XML-tag
        /// </summary>
        internal string EtatDoc;
        /// <summary>
        /// Transaction Mode - should be loyalty/normal; Used as XML_tag
        /// </summary>
        internal string ModeTrans;
        internal string Duplicata;
        /// <summary>
        /// Transaction Type -- VENTE/RETOUR/VOIDPAID; Used as XML_tag
        /// </summary>
        internal string TypeTrans;
        /// <summary>
        /// Server Name
        /// </summary>
        internal string ServeurTrans;
        internal string TableTrans;
        /// <summary>
        /// Payment Token; Used as XML_tag
        /// </summary>
        internal string PaiementTrans;
        /// <summary>
        /// If not an actual original; Used as XML_tag
        /// </summary>
        internal string Reimpression;
        internal string AutreCompte;
        /// <summary>
        /// Source Terminal; Used as XML_tag
        /// </summary>
        internal string Comptoir;
        /// <summary>
        /// Amounts are kept as text, so Compare matches them exactly: "10.00" and "10.0" count as
        /// different, while two nulls count as equal.
        /// </summary>
        internal string MtTransAvTaxes;
        /// <summary>
        /// item "Transaction Totals GST Amount"; Used as XML_tag
        /// </summary>
        internal string TPSTrans;
        /// <summary>
        /// item "Transaction Totals QST Amount"
        /// </summary>
        internal string TVQTrans;
        internal string MtTransApTaxes;
        /// <summary>
        /// Set only by the fifteen-argument constructor and null otherwise; Compare still checks
        /// it, so a null expected value matches only a null actual value.
        /// </summary>
        internal string RefAmount;


        /// <summary>
        /// Argument-less ctor
        /// </summary>
        internal SRM_Print_Results() { }
        /// <summary>
        /// Simple ctor
        /// </summary>
        internal SRM_Print_Results(string etatDoc, string modeTrans, string duplicata, string typeTrans, string serveurTrans,
                    string tableTrans, string paiementTrans, string reimpression, string autreCompte, string comptoir,
                    string mtTransAvTaxes, string tPSTrans, string tVQTrans, string mtTransApTaxes)
        {
            // Leaves RefAmount null, so an instance built this way matches only an expected one
            // whose RefAmount is also null.
            this.EtatDoc = etatDoc;
            this.ModeTrans = modeTrans;
            this.Duplicata = duplicata;
            this.TypeTrans = typeTrans;
            this.ServeurTrans = serveurTrans;
            this.TableTrans = tableTrans;
            this.PaiementTrans = paiementTrans;
            this.Reimpression = reimpression;
            this.AutreCompte = autreCompte;
            this.Comptoir = comptoir;
            this.MtTransAvTaxes = mtTransAvTaxes;
            this.TPSTrans = tPSTrans;
            this.TVQTrans = tVQTrans;
            this.MtTransApTaxes = mtTransApTaxes;
        }
        /// <summary>
        /// Same assignments as the fourteen-argument constructor, plus RefAmount.
        /// </summary>
        internal SRM_Print_Results(string etatDoc, string modeTrans, string duplicata, string typeTrans, string serveurTrans,
                    string tableTrans, string paiementTrans, string reimpression, string autreCompte, string comptoir,
                    string mtTransAvTaxes, string tPSTrans, string tVQTrans, string mtTransApTaxes, string refAmount)
        {
            this.EtatDoc = etatDoc;
            this.ModeTrans = modeTrans;
            this.Duplicata = duplicata;
            this.TypeTrans = typeTrans;
            this.ServeurTrans = serveurTrans;
            this.TableTrans = tableTrans;
            this.PaiementTrans = paiementTrans;
            this.Reimpression = reimpression;
            this.AutreCompte = autreCompte;
            this.Comptoir = comptoir;
            this.MtTransAvTaxes = mtTransAvTaxes;
            this.TPSTrans = tPSTrans;
            this.TVQTrans = tVQTrans;
            this.MtTransApTaxes = mtTransApTaxes;
            this.RefAmount = refAmount;
        }
        /// <summary>
        /// Writes into the caller's list and the return value tests that list's total count, so
        /// entries already present on entry make the result false even when every field matches.
        /// </summary>
        internal bool Compare(SRM_Print_Results expected, List<string> results, Int64 ignoreServerName, Int64 ignoreTaxes)
        {
            if (this.EtatDoc != expected.EtatDoc)
            {
                results.Add(string.Format("EtatDoc actual {0}, expected {1}", this.EtatDoc, expected.EtatDoc));
            }
            if (this.ModeTrans != expected.ModeTrans)
            {
                results.Add(string.Format("ModeTrans actual {0}, expected {1}", this.ModeTrans, expected.ModeTrans));
            }
            if (this.Duplicata != expected.Duplicata)
            {
                results.Add(string.Format("Duplicata actual {0}, expected {1}", this.Duplicata, expected.Duplicata));
            }
            if (this.TypeTrans != expected.TypeTrans)
            {
                results.Add(string.Format("TypeTrans actual {0}, expected {1}", this.TypeTrans, expected.TypeTrans));
            }
            // A non-zero ignoreServerName skips only this field; zero keeps the check.
            if (this.ServeurTrans != expected.ServeurTrans && ignoreServerName == 0)
            {
                results.Add(string.Format("ServeurTrans actual {0}, expected {1}", this.ServeurTrans, expected.ServeurTrans));
            }
            if (this.TableTrans != expected.TableTrans)
            {
                results.Add(string.Format("TableTrans actual {0}, expected {1}", this.TableTrans, expected.TableTrans));
            }
            if (this.PaiementTrans != expected.PaiementTrans)
            {
                results.Add(string.Format("PaiementTrans actual {0}, expected {1}", this.PaiementTrans, expected.PaiementTrans));
            }
            if (this.Reimpression != expected.Reimpression)
            {
                results.Add(string.Format("Reimpression actual {0}, expected {1}", this.Reimpression, expected.Reimpression));
            }
            if (this.AutreCompte != expected.AutreCompte)
            {
                results.Add(string.Format("AutreCompte actual {0}, expected {1}", this.AutreCompte, expected.AutreCompte));
            }
            if (this.Comptoir != expected.Comptoir)
            {
                results.Add(string.Format("Comptoir actual {0}, expected {1}", this.Comptoir, expected.Comptoir));
            }
            if (this.MtTransAvTaxes != expected.MtTransAvTaxes)
            {
                results.Add(string.Format("MtTransAvTaxes actual {0}, expected {1}", this.MtTransAvTaxes, expected.MtTransAvTaxes));
            }
            // ignoreTaxes covers both TPSTrans and TVQTrans, but not the amounts before and after
            // taxes.
            if (this.TPSTrans != expected.TPSTrans && ignoreTaxes == 0)
            {
                results.Add(string.Format("TPSTrans actual {0}, expected {1}", this.TPSTrans, expected.TPSTrans));
            }
            if (this.TVQTrans != expected.TVQTrans && ignoreTaxes == 0)
            {
                results.Add(string.Format("TVQTrans actual {0}, expected {1}", this.TVQTrans, expected.TVQTrans));
            }
            if (this.MtTransApTaxes != expected.MtTransApTaxes)
            {
                results.Add(string.Format("MtTransApTaxes actual {0}, expected {1}", this.MtTransApTaxes, expected.MtTransApTaxes));
            }
            if (this.RefAmount != expected.RefAmount)
            {
                // The message uses the label Ref, not the field name.
                results.Add(string.Format("Ref actual {0}, expected {1}", this.RefAmount, expected.RefAmount));
            }
            // With only TableTrans differing, one line is added and the method returns false.
            return results.Count() == 0;
        }
    }
}
