/*
 * Decodes the value arrays of an INA JSON result, which may be stored plain, run-length encoded or
 * delta-run-length encoded. getEncodedValuesIterator reads the "Encoding" name and picks an
 * iterator, using special single-value iterators for runs that repeat one value. getIntValue reads
 * a single value by index without iterating. Both methods map the encoding enum's ordinal through
 * a cached table, built on first use, to case 1 for None, 2 for RunLength and 3 for
 * DeltaRunLength, and any other constant falls through to the plain or -1 default.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.json.api;
using IKVM.Attributes;
using Object = java.lang.Object;

namespace dramevel.ip.bi.bics.service.model.impl.response.encoding
{
    public class INAResultEncodingHelper : Object
    {
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static int[] resultEncodingSwitchMap; 

        [Signature("<T:Ljava/lang/Object;>(Lcom/sap/ip/bi/bics/json/api/IJsonObject;)Ljava/util/Iterator<TT;>;")]
        [LineNumberTable(new byte[]
        {
            159, 164, 112, 145, 159, 5, 137, 108, 108, 108,
            137, 138, 108, 108, 127, 30, 137, 202
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Iterator getEncodedValuesIterator(IJsonObject jsonObject)
        {
            // A missing "Encoding" key is handled the same way as None.
            if (!jsonObject.has("Encoding"))
                return new INANoEncodingIterator(jsonObject);

            ResultEncoding resultEncoding = ResultEncoding.valueOf(jsonObject.getString("Encoding"));
            switch (getResultEncodingSwitchMap()[resultEncoding.ordinal()])
            {
                case 1:
                    return new INANoEncodingIterator(jsonObject);
                case 2:
                {
                    IJsonArray jsonArray = jsonObject.getJSONArray("Values");
                    IJsonArray jsonArray2 = jsonObject.getJSONArray("RunLengths");
                    // A single run length means the whole array repeats the first value.
                    if (jsonArray2.length() == 1)
                        return new INARunSingleValueIterator(jsonArray);

                    return new INARunLengthIterator(jsonArray, jsonArray2);
                }
                case 3:
                {
                    IJsonArray jsonArray = jsonObject.getJSONArray("Values");
                    IJsonArray jsonArray2 = jsonObject.getJSONArray("RunLengths");
                    // Either a single run whose delta is 0, or a first run of length 1 followed by
                    // a zero delta, produces a constant sequence; for values [5, 0] and runLengths
                    // [1, 3], every position decodes to 5.
                    if (jsonArray2.length() == 1 && jsonArray.getInt(0) == 0 || jsonArray2.length() == 2 && jsonArray.getInt(1) == 0 && jsonArray2.getInt(0) == 1)
                        return new INADeltaRunSingleValueIterator(jsonArray);

                    return new INADeltaRunLengthIterator(jsonArray, jsonArray2);
                }
            }
            return new INANoEncodingIterator(jsonObject);
        }

        [LineNumberTable(new byte[]
        {
            5, 159, 10, 143, 109, 103, 207, 149
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int getIntValue(EncodedValuesArray encodedValuesArray, int index)
        {
            switch (getResultEncodingSwitchMap()[encodedValuesArray.getEncoding().ordinal()])
            {
                case 1:
                    return encodedValuesArray.getValues().getInt(index);
                case 2:
                {
                    // For RunLength, a -1 from the run search means the index lies past the last
                    // run, and the method then returns -1.
                    int runIndex = getRunLengthIndex(encodedValuesArray.getRunLengths(), index);
                    if (runIndex > -1)
                        return encodedValuesArray.getValues().getInt(runIndex);
                    break;
                }
                case 3:
                    return getDeltaRunIntValue(encodedValuesArray.getValues(), encodedValuesArray.getRunLengths(), index);
            }
            return -1;
        }

        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [LineNumberTable((ushort) 14)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int[] getResultEncodingSwitchMap()
        {
            int[] array = resultEncodingSwitchMap;
            if (array != null)
                return array;

            // Ordinals that are not listed stay 0, which matches no case in either switch. Each
            // NoSuchFieldError catch lets the table still be built if a constant is missing at run
            // time. The field is written without locking, so concurrent first callers may each
            // build an equal table.
            int[] array2 = new int[ResultEncoding.values().Length];
            try
            {
                array2[ResultEncoding.DeltaRunLength.ordinal()] = 3;
            }
            catch (NoSuchFieldError)
            {
            }

            try
            {
                array2[ResultEncoding.None.ordinal()] = 1;
            }
            catch (NoSuchFieldError)
            {
            }

            try
            {
                array2[ResultEncoding.RunLength.ordinal()] = 2;
            }
            catch (NoSuchFieldError)
            {
            }

            return resultEncodingSwitchMap = array2;
        }

        [LineNumberTable(new byte[]
        {
            27, 98, 103, 103, 106, 103, 226, 61, 232, 70
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int getRunLengthIndex(IJsonArray rlArray, int index)
        {
            // Adds run lengths until the running total passes index; for runLengths [2, 3], index
            // 3 gives run 1 and index 5 gives -1.
            int sum = 0;
            int count = rlArray.length();
            for (int i = 0; i < count; i++)
            {
                sum += rlArray.getInt(i);
                if (sum > index)
                    return i;
            }
            return -1;
        }

        [LineNumberTable(new byte[]
        {
            46, 103, 115, 130, 98, 100, 103, 105, 104, 101,
            109, 133, 108, 226, 56, 232, 74
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int getDeltaRunIntValue(IJsonArray values, IJsonArray rlArray, int index)
        {
            int count = rlArray.length();
            if (count == 1 && values.getInt(0) == 0)
                return 0;

            int sum = 0;
            // remaining is index + 1 because positions 0 through index each add their run's delta.
            // For runLengths [1, 3] and values [10, 2], index 2 adds 1 × 10 and then 2 × 2, and
            // returns 14.
            int remaining = index + 1;
            for (int i = 0; i < count; i++)
            {
                int runLength = rlArray.getInt(i);
                if (remaining > runLength)
                {
                    remaining -= runLength;
                    sum += runLength * values.getInt(i);
                }
                else
                {
                    sum += remaining * values.getInt(i);
                    return sum;
                }
            }
            // An index past the total of all runs decodes to 0.
            return 0;
        }

        [LineNumberTable((ushort) 14)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public INAResultEncodingHelper()
        {
        }
    }
}
