/*
 * Plain holder for Visa authorization and reversal data, exposing each backing field through a
 * get/set property. Fixed-width fields start as zero-filled byte arrays of set lengths, while the
 * two reversal capture lists stay null until assigned.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Common.Classes
{
    public class CVisaDriverData
    {
        private byte _authCharacteristicsIndicator;
        private byte _authSourceCode;
        private byte _aVSResultCode;
        private List<byte> _reversalCapturedata;
        private List<byte> _reversalCapturedata2;
        /// <summary>
        /// Both reversal capture lists are handed out by reference, so a caller that adds bytes
        /// changes this object's data directly.
        /// </summary>
        public List<byte> ReversalCaptureData2
        {
            set { _reversalCapturedata2 = value; }
            get { return _reversalCapturedata2; }
        }

        public List<byte> ReversalCaptureData
        {
            set { _reversalCapturedata = value; }
            get { return _reversalCapturedata; }
        }

        /// <summary>
        /// Setters store the given array as is, without checking its length. A caller can replace
        /// the 2-byte AuthYear with an array of any size, so code reading these fields must not
        /// assume the default widths after assignment.
        /// </summary>
        public byte[] AuthYear
        {
            set { _authYear = value; }
            get { return _authYear; }
        }

        public byte[] RetrievalReferenceNumber
        {
            set { _retrievalReferenceNumber = value; }
            get { return _retrievalReferenceNumber; }
        }

        public byte[] TransId
        {
            set { _transId = value; }
            get { return _transId; }
        }

        public byte[] ValidationCode
        {
            set { _validationCode = value; }
            get { return _validationCode; }
        }

        public byte[] AuthTime
        {
            set { _authTime = value; }
            get { return _authTime; }
        }

        public byte[] AuthDate
        {
            set { _authDate = value; }
            get { return _authDate; }
        }

        public byte[] SeqNum
        {
            set { _seqNum = value; }
            get { return _seqNum; }
        }

        public byte[] CardLevelResults
        {
            set { _cardLevelResults = value; }
            get { return _cardLevelResults; }
        }

        public byte AuthSourceCode
        {
            set { _authSourceCode = value; }
            get { return _authSourceCode; }
        }

        public byte AVSResultCode
        {
            set { _aVSResultCode = value; }
            get { return _aVSResultCode; }
        }


        public byte AuthCharacteristicsIndicator
        {
            set { _authCharacteristicsIndicator = value; }
            get { return _authCharacteristicsIndicator; }
        }

        /// <summary>
        /// Field initializers run before any constructor body, so a new instance exposes non-null
        /// arrays for these eight fields until a setter assigns something else.
        /// </summary>
        private byte[] _transId = new byte[15];
        private byte[] _cardLevelResults = new byte[2];
        private byte[] _validationCode = new byte[4];
        private byte[] _authTime = new byte[6];
        private byte[] _authDate = new byte[4];
        private byte[] _authYear = new byte[2];
        private byte[] _seqNum = new byte[4];
        private byte[] _retrievalReferenceNumber = new byte[12];
        /// <summary>
        /// This is an instance field, not a const, so it is read through an object; no setter here
        /// checks list length against it.
        /// </summary>
        public readonly int MAX_REVERSAL_CAPTURE_BYTES = 300;
    }
}
