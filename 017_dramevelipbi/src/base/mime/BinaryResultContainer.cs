/*
 * Holds binary result content under one of three bit-flag store strategies: a plain in-memory
 * buffer, a level-9 deflate-compressed buffer, or a stream mode. In stream mode, bytes go to a
 * caller's stream or are pulled on demand from an IStreamingContent source. Producers write
 * through write() or getOutputStream() and must call close() to mark the content complete. Readers
 * such as getUncompressedBytes, getCurrentBytes, getContentLength and copy then branch on the
 * strategy and on the isComplete and isStreamResolved flags. In stream mode, readInto and
 * resolveStreamedContent redirect directOutputStream so that the source's own write calls land in
 * the chosen target, and resolving drains everything into outputStreamResolved once.
 */
namespace dramevel.ip.bi.@base.mime {
    public class BinaryResultContainer : java.lang.Object {
        /// <summary>
        /// Bit flags compared with isActiveStrategy; every branch tests 1, then 2, then 4, so a
        /// value carrying several of these bits behaves as the lowest one.
        /// </summary>
        private readonly int storeStrategy;
        /// <summary>
        /// Backing buffer: plain bytes in mode 1, compressed bytes in mode 2, pre-stream bytes in
        /// mode 4; null when built around a caller's stream and after readInto has drained it.
        /// </summary>
        private java.io.ByteArrayOutputStream outputStream;
        private readonly java.util.zip.DeflaterOutputStream deflaterOutputStream;
        /// <summary>
        /// Target of stream mode; readInto replaces it with its argument, so the streaming source's
        /// writes follow whichever stream is currently being read into.
        /// </summary>
        private java.io.OutputStream directOutputStream;
        /// <summary>
        /// Set by close(), by the byte[] constructor and by resolveStreamedContent; most readers
        /// return null or throw until it is true.
        /// </summary>
        private bool isComplete;
        private string encoding;
        private java.util.zip.Deflater deflater;
        private IStreamingContent streamingContent;
        /// <summary>
        /// Set once resolveStreamedContent has drained the stream into outputStreamResolved, whose
        /// size is cached in outputStreamResolvedLength.
        /// </summary>
        private bool isStreamResolved;
        private int outputStreamResolvedLength;
        private java.io.ByteArrayOutputStream outputStreamResolved;
        /// <summary>
        /// Initial capacity of the buffer in modes 1 and 2; stream mode starts at 20000 instead.
        /// </summary>
        public const int INITIAL_SIZE_FOR_STREAM = 2000000;
        public const int STORE_STRATEGY_DEFAULT = 1;
        public const int STORE_STRATEGY_COMPRESS = 2;
        public const int STORE_STRATEGY_STREAM = 4;
        /// <summary>
        /// No branch here handles this bit: a strategy of 8 alone reaches the unknown-strategy
        /// exception in the constructor.
        /// </summary>
        public const int STORE_STRATEGY_STREAM_SIMPLE = 8;
        /// <summary>
        /// True only if every bit of expectedStratgy is set: for definedStrategy 6, expected 2
        /// gives 6&amp;2=2, true, while expected 3 gives 6&amp;3=2, false.
        /// </summary>
        public static bool isActiveStrategy(int definedStrategy, int expectedStratgy) {
            if ((definedStrategy & expectedStratgy) == expectedStratgy) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the stream producers write to. In modes 1 and 2 this is the buffer or the
        /// deflater wrapper while open, and null after close(). In mode 4 it is the direct stream
        /// if one is set, else the internal buffer, regardless of isComplete.
        /// </summary>
        public virtual java.io.OutputStream getOutputStream() {
            if (isActiveStrategy(storeStrategy, 1)) {
                if (!isComplete) {
                    return outputStream;
                }
            } else if (isActiveStrategy(storeStrategy, 2)) {
                if (!isComplete) {
                    return deflaterOutputStream;
                }
            } else {
                if (isActiveStrategy(storeStrategy, 4)) {
                    if (directOutputStream != null) {
                        return directOutputStream;
                    }
                    return outputStream;
                }
                dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
                throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException(new java.lang.StringBuilder("Unknown Binary Content Strategy: ").append(storeStrategy).ToString());
            }
            return null;
        }
        /// <summary>
        /// Reports -1 while modes 1 and 2 are still open; in mode 2 the value is the compressed
        /// size, not the original length.
        /// </summary>
        public virtual int getContentLength() {
            if (isActiveStrategy(storeStrategy, 1)) {
                if (isComplete) {
                    return outputStream.size();
                }
                return -1;
            }
            if (isActiveStrategy(storeStrategy, 2)) {
                if (isComplete) {
                    return outputStream.size();
                }
                return -1;
            }
            // Stream mode returns 1 while content is still pending from a source or a direct
            // stream, so containsContent sees it as non-empty before the real size is known.
            if (isActiveStrategy(storeStrategy, 4)) {
                if (!isStreamResolved && streamingContent != null) {
                    return 1;
                }
                if (!isStreamResolved && directOutputStream != null) {
                    return 1;
                }
                // After resolution directOutputStream points at outputStreamResolved, because
                // readInto assigned it, so this branch gives the cached resolved size.
                if (isStreamResolved && directOutputStream != null) {
                    return outputStreamResolvedLength;
                }
                // Bytes written into the internal buffer before any stream was attached.
                if (directOutputStream == null) {
                    return outputStream.size();
                }
                return -1;
            }
            dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
            throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException(new java.lang.StringBuilder("Unknown Binary Content Strategy: ").append(storeStrategy).ToString());
        }
        public virtual byte[] getUncompressedBytes() {
            if (isActiveStrategy(storeStrategy, 1)) {
                if (isComplete) {
                    // The memory estimate is twice the buffer size, since toByteArray copies the
                    // buffer: a 1000-byte buffer asks for 2000.
                    if (dramevel.ip.bi.util.memory.MemoryCheck.isActive(512)) {
                        int requiredMemory = java.lang.Math.max(outputStream.size() << 1, outputStream.size() + outputStream.size());
                        dramevel.ip.bi.util.memory.MemoryCheck.assureMemory(outputStream.size(), outputStream.size(), outputStream.size(), requiredMemory, 512);
                        dramevel.ip.bi.util.memory.MemoryCheck.assureCheckPoint(512);
                    }
                    return outputStream.toByteArray();
                }
            } else if (isActiveStrategy(storeStrategy, 2)) {
                if (isComplete) {
                    if (dramevel.ip.bi.util.memory.MemoryCheck.isActive(512)) {
                        // The deflater's total input gives the original size for the check, while
                        // the required memory still comes from the compressed buffer size.
                        int uncompressedSize = deflater.getTotalIn();
                        int requiredMemory = java.lang.Math.max(outputStream.size() << 1, outputStream.size() + outputStream.size());
                        dramevel.ip.bi.util.memory.MemoryCheck.assureMemory(uncompressedSize, uncompressedSize, uncompressedSize, requiredMemory, 512);
                        dramevel.ip.bi.util.memory.MemoryCheck.assureCheckPoint(512);
                    }
                    // Decompresses a copy of the compressed buffer; close() must have run so that
                    // closing the deflater stream has finished the compressed data.
                    return dramevel.ip.bi.util.StringUtils.decompress(outputStream.toByteArray());
                }
            } else {
                if (isActiveStrategy(storeStrategy, 4)) {
                    // Stream mode resolves lazily: the first call drains the source via
                    // resolveStreamedContent, which also sets isComplete, and later calls return
                    // the cached buffer.
                    if (isComplete && isStreamResolved) {
                        return outputStreamResolved.toByteArray();
                    }
                    resolveStreamedContent();
                    if (isComplete && isStreamResolved) {
                        return outputStreamResolved.toByteArray();
                    }
                    dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
                    throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Content not yet provided by stream or still unresolved");
                }
                dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
                throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException(new java.lang.StringBuilder("Unknown Binary Content Strategy: ").append(storeStrategy).ToString());
            }
            // Reached in modes 1 and 2 when the content is not yet complete.
            return null;
        }
        /// <summary>
        /// Wraps existing bytes as already complete default-mode content; null content gives an
        /// empty but complete container, which containsContent still reports as having content.
        /// </summary>
        public BinaryResultContainer(byte[] content) {
            storeStrategy = 1;
            int size = 0;
            if (content != null) {
                size = content.Length;
            }
            outputStream = new java.io.ByteArrayOutputStream(size);
            if (content != null) {
                try {
                    outputStream.write(content);
                } catch (java.io.IOException e) {
                    dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
                    throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Issue on Array Write", e);
                }
            }
            deflaterOutputStream = null;
            directOutputStream = null;
            isComplete = true;
        }
        /// <summary>
        /// Does nothing in modes 1 and 2. In mode 4 it runs once: readInto writes the earlier
        /// buffered bytes and then the source's output into a new buffer. After that, the source is
        /// dropped and the container is marked resolved and complete.
        /// </summary>
        public virtual void resolveStreamedContent() {
            if (isActiveStrategy(storeStrategy, 1)) {
                return;
            }
            if (isActiveStrategy(storeStrategy, 2)) {
                return;
            }
            if (isActiveStrategy(storeStrategy, 4)) {
                if (!isStreamResolved) {
                    outputStreamResolved = new java.io.ByteArrayOutputStream();
                    try {
                        readInto(outputStreamResolved);
                    } catch (java.io.IOException e) {
                        dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
                        throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Issue on Array Read", e);
                    }
                    // The length is cached before the flags change so getContentLength can return
                    // it without touching the buffer.
                    outputStreamResolvedLength = outputStreamResolved.size();
                    streamingContent = null;
                    isStreamResolved = true;
                    try {
                        outputStreamResolved.flush();
                    } catch (java.io.IOException e) {
                        dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
                        throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Issue on Array Flush", e);
                    } finally {
                        if (outputStreamResolved != null) {
                            try {
                                outputStreamResolved.close();
                            } catch (java.io.IOException) {
                            }
                        }
                    }
                    isComplete = true;
                }
                return;
            }
            dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
            throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException(new java.lang.StringBuilder("Unknown Binary Content Strategy: ").append(storeStrategy).ToString());
        }
        public virtual bool containsContent() {
            int length = getContentLength();
            if (length > 0) {
                return true;
            }
            // Because && binds tighter than ||, this reads: complete, or stream mode with a
            // pending source.
            if (isComplete || isActiveStrategy(storeStrategy, 4) && streamingContent != null) {
                return true;
            }
            if (isActiveStrategy(storeStrategy, 4) && streamingContent == null && isStreamResolved) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Copies the content into the given stream: raw bytes in mode 1, decompressed bytes in
        /// mode 2, nothing if those are still open.
        /// </summary>
        public virtual void readInto(java.io.OutputStream outputStream) {
            if (isActiveStrategy(storeStrategy, 1)) {
                if (isComplete) {
                    outputStream.write(this.outputStream.toByteArray(), 0, this.outputStream.size());
                }
            } else if (isActiveStrategy(storeStrategy, 2)) {
                if (isComplete) {
                    outputStream.write(dramevel.ip.bi.util.StringUtils.decompress(this.outputStream.toByteArray()));
                }
            } else if (isActiveStrategy(storeStrategy, 4)) {
                // Redirecting directOutputStream first means a source calling write on this
                // container during provideContentStream writes straight into the target.
                directOutputStream = outputStream;
                if (isStreamResolved) {
                    directOutputStream.write(outputStreamResolved.toByteArray());
                    // The resolved buffer is released once its bytes are handed over.
                    outputStreamResolved = null;
                } else {
                    // Bytes buffered before a stream was attached go out first, and the buffer is
                    // dropped so they are not sent twice.
                    if (this.outputStream != null && this.outputStream.size() > 0) {
                        directOutputStream.write(this.outputStream.toByteArray(), 0, this.outputStream.size());
                        this.outputStream = null;
                    }
                    if (streamingContent != null) {
                        // The target is flushed and closed after the source finishes, and the
                        // source is cleared so it is asked for content only once.
                        streamingContent.provideContentStream(this);
                        directOutputStream.flush();
                        directOutputStream.close();
                        streamingContent = null;
                    }
                }
            } else {
                dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
                throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException(new java.lang.StringBuilder("Unknown Binary Content Strategy: ").append(storeStrategy).ToString());
            }
        }
        /// <summary>
        /// Opens an empty container for the given strategy; the encoding is only stored and
        /// returned by getEncoding. In mode 4, directOutputStream stays null until readInto
        /// supplies one.
        /// </summary>
        public BinaryResultContainer(int exportStrategy, string encoding) {
            storeStrategy = exportStrategy;
            this.encoding = encoding;
            isComplete = false;
            if (isActiveStrategy(exportStrategy, 1)) {
                outputStream = new java.io.ByteArrayOutputStream(INITIAL_SIZE_FOR_STREAM);
                deflaterOutputStream = null;
                directOutputStream = null;
            } else if (isActiveStrategy(exportStrategy, 2)) {
                outputStream = new java.io.ByteArrayOutputStream(INITIAL_SIZE_FOR_STREAM);
                // Level 9 is the strongest deflate compression; the deflater is kept so
                // getUncompressedBytes can read its input count.
                deflater = new java.util.zip.Deflater(9);
                deflaterOutputStream = new java.util.zip.DeflaterOutputStream(outputStream, deflater);
                directOutputStream = null;
            } else if (isActiveStrategy(exportStrategy, 4)) {
                outputStream = new java.io.ByteArrayOutputStream(20000);
                deflaterOutputStream = null;
            } else {
                dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
                throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException(new java.lang.StringBuilder("Unknown Binary Content Strategy: ").append(exportStrategy).ToString());
            }
        }
        /// <summary>
        /// Stream mode writing directly into the caller's stream with no internal buffer; the
        /// container stays incomplete until close().
        /// </summary>
        public BinaryResultContainer(java.io.OutputStream outputStream) {
            storeStrategy = 4;
            this.outputStream = null;
            deflaterOutputStream = null;
            directOutputStream = outputStream;
            isComplete = false;
        }
        /// <summary>
        /// Flushes and closes the current producer stream, ignoring I/O errors, then marks the
        /// content complete; in mode 2, closing the deflater stream finishes compression into the
        /// buffer. A second call finds no stream in modes 1 and 2 and only sets the flag again.
        /// </summary>
        public virtual void close() {
            java.io.OutputStream stream = getOutputStream();
            if (stream != null) {
                try {
                    stream.flush();
                } catch (java.io.IOException) {
                } finally {
                    try {
                        stream.close();
                    } catch (java.io.IOException) {
                    }
                }
            }
            isComplete = true;
        }
        /// <summary>
        /// Returns a new default-mode container holding the first binaryLength uncompressed bytes,
        /// resolving a stream first. binaryLength must not exceed the content length, or arraycopy
        /// throws. An open container returns itself.
        /// </summary>
        public virtual BinaryResultContainer copy(int binaryLength) {
            byte[] bytes;
            if (isComplete) {
                if (isActiveStrategy(storeStrategy, 1) || isActiveStrategy(storeStrategy, 2)) {
                    bytes = new byte[binaryLength];
                    java.lang.System2.arraycopy(getUncompressedBytes(), 0, bytes, 0, binaryLength);
                    return new BinaryResultContainer(bytes);
                }
            }
            if (isComplete && isActiveStrategy(storeStrategy, 4)) {
                resolveStreamedContent();
                bytes = new byte[binaryLength];
                java.lang.System2.arraycopy(getUncompressedBytes(), 0, bytes, 0, binaryLength);
                return new BinaryResultContainer(bytes);
            }
            return this;
        }
        public virtual string getEncoding() {
            if (encoding != null) {
                return encoding;
            }
            // Default when no encoding was given, which includes the byte[] and stream
            // constructors.
            return "UTF-16";
        }
        public virtual string getMd5() {
            // Null until complete; the hash is taken over the internal buffer object.
            if (isComplete) {
                return dramevel.ip.bi.util.MD5Utils.md5((object)outputStream);
            }
            return null;
        }
        public virtual int getStoreStrategy() {
            return storeStrategy;
        }
        /// <summary>
        /// Unlike getUncompressedBytes, this returns the stored form, compressed in mode 2, and
        /// never resolves a stream; it throws whenever the content is not complete.
        /// </summary>
        public virtual byte[] getCurrentBytes() {
            if (isActiveStrategy(storeStrategy, 1)) {
                if (isComplete) {
                    return outputStream.toByteArray();
                }
            } else if (isActiveStrategy(storeStrategy, 2)) {
                if (isComplete) {
                    return outputStream.toByteArray();
                }
            } else if (isActiveStrategy(storeStrategy, 4)) {
                if (isComplete && isStreamResolved) {
                    return outputStreamResolved.toByteArray();
                }
            } else {
                dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
                throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException(new java.lang.StringBuilder("Unknown Binary Content Strategy: ").append(storeStrategy).ToString());
            }
            dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
            throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Content not yet provided by stream or still open");
        }
        public virtual bool isEmpty() {
            return !containsContent();
        }
        public virtual void setStreamSource(IStreamingContent streamingContent) {
            this.streamingContent = streamingContent;
        }
        /// <summary>
        /// Valid only while getOutputStream returns a stream: after close() in modes 1 and 2 it
        /// returns null.
        /// </summary>
        public virtual void write(byte[] bytes) {
            getOutputStream().write(bytes);
        }
        /// <summary>
        /// Copies the input in 1024-byte chunks until read returns -1; the input stream is left
        /// open.
        /// </summary>
        public virtual void write(java.io.InputStream inputStream) {
            java.io.OutputStream output = getOutputStream();
            byte[] buffer = new byte[1024];
            int read;
            while ((read = inputStream.read(buffer)) != -1) {
                output.write(buffer, 0, read);
            }
        }
    }
}
