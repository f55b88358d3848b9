/*
 * Template for opening read and write streams. Each public creator clears the relevant stream
 * field, calls a protected virtual hook that a subclass overrides to assign _ReadStream or
 * _WriteStream, and returns true only if the field is non-null afterwards. Exceptions are caught
 * and logged rather than thrown. The generic overloads unpack a FilePathBase's Directory and
 * FileName and forward to the string versions. The base hooks assign nothing, so on this class
 * every creator returns false. Each direction has one field, so every call replaces the stream
 * exposed by the previous one.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Constants.SchemaName;

namespace CalraTec.V4Driver.Common.Managers
{
    internal class FileManagerBase : ManagerBase
    {

        /// <summary>
        /// Assigned by the read hooks and exposed through ReadStream.
        /// </summary>
        protected Stream _ReadStream;

        /// <summary>
        /// Assigned by the write hooks and exposed through WriteStream.
        /// </summary>
        protected Stream _WriteStream;

        public Stream ReadStream
        {
            get
            {
                return _ReadStream;
            }
        }

        public Stream WriteStream
        {
            get
            {
                return _WriteStream;
            }
        }

        /// <summary>
        /// Unlike the other creators, this does not log and it swallows every exception;
        /// _ReadStream is cleared first, so true always means this call produced the stream.
        /// </summary>
        public async Task<bool> CreateReadStreamOnlyConfiguration(string directoryPath, string fileName)
        {
            var result = false;

            _ReadStream = null;

            try
            {
                // The override must assign _ReadStream before this await completes for the result
                // to be true.
                await _CreateReadStreamOnlyConfiguration(directoryPath,fileName);

                if(_ReadStream != null)
                {
                    result = true;
                }
            }
            catch(Exception)
            {

            }

            return result;
        }

        /// <summary>
        /// A null filePath returns false without calling the string overload, so nothing is logged.
        /// </summary>
        public bool SyncCreateReadStream<FPT>(FPT filePath) where FPT : FilePathBase<FPT>
        {
            var result = false;

            if(!object.Equals(filePath ,null))
            {
                var directoryPath = filePath.Directory;
                var fileName = filePath.FileName;

                result = SyncCreateReadStream(directoryPath,fileName);
            }

            return result;
        }

        /// <summary>
        /// Same unpacking as the sync overload; a null filePath returns false without awaiting
        /// anything.
        /// </summary>
        public async Task<bool> AsyncCreateReadStream<FPT>(FPT filePath) where FPT : FilePathBase<FPT>
        {
            var result = false;

            if(!object.Equals(filePath ,null))
            {
                var directoryPath = filePath.Directory;
                var fileName = filePath.FileName;
                
                result = await AsyncCreateReadStream(directoryPath,fileName);
            }

            return result;
        }

        public bool SyncCreateReadStream(string directoryPath, string fileName)
        {
            LogManager.Log_START(LogMessage.MSG011,String.Empty);
            var result = false;

            // Cleared first so a stream left from an earlier call cannot make this call report
            // success.
            _ReadStream = null;

            try
            {
                 _SyncCreateReadStream(directoryPath, fileName);

                if(_ReadStream != null)
                {
                    result = true;
                }
                else
                {
                    // The hook returned normally but produced no stream.
                    LogManager.Log(LogMessage.MSG016);
                }
            }
            catch (Exception exception)
            {
                // An exception from the hook is logged, result stays false, and the end log below
                // still records "False".
                LogManager.Log(exception, LogEnum.ERROR);
            }
            LogManager.Log_END(LogMessage.MSG011, result.ToString());
            return result;
        }

        public async Task<bool> AsyncCreateReadStream(string directoryPath, string fileName)
        {
            LogManager.Log_START(LogMessage.MSG011,String.Empty);
            var result = false;

            // Cleared for the same reason as in the sync version, before the hook is awaited.
            _ReadStream = null;

            try
            {
                await _AsyncCreateReadStream(directoryPath, fileName);

                if(_ReadStream != null)
                {
                    result = true;
                }
                else
                {
                    // No stream came from the awaited hook.
                    LogManager.Log(LogMessage.MSG016);
                }
            }
            catch (Exception exception)
            {
                LogManager.Log(exception, LogEnum.ERROR);
            }
            LogManager.Log_END(LogMessage.MSG011, result.ToString());
            return result;
        }

        /// <summary>
        /// Unlike the read overloads this is virtual, so a subclass can change how a path object is
        /// turned into a write stream.
        /// </summary>
        public virtual bool SyncCreateWriteStream<CT>(CT filePath) where CT : FilePathBase<CT>
        {
            var result = false;

            if(!object.Equals(filePath ,null))
            {
                var directoryPath = filePath.Directory;
                var fileName = filePath.FileName;

                result = SyncCreateWriteStream(directoryPath,fileName);
            }

            return result;
        }

        public virtual async Task<bool> AsyncCreateWriteStream<CT>(CT filePath) where CT : FilePathBase<CT>
        {
            var result = false;

            if(!object.Equals(filePath ,null))
            {
                var directoryPath = filePath.Directory;
                var fileName = filePath.FileName;
                
                result = await AsyncCreateWriteStream(directoryPath,fileName);
            }

            return result;
        }

        public bool SyncCreateWriteStream(string directoryPath, string fileName)
        {
            LogManager.Log_START(LogMessage.MSG017,String.Empty);
            var result = false;

            // Reset so only a stream created by this call can produce true.
            _WriteStream = null;

            try
            {
                _SyncCreateWriteStream(directoryPath, fileName);

                if(_WriteStream != null)
                {
                    result = true;
                }
                else
                {
                    // The write hook produced no stream, and the same message is logged as for
                    // reads.
                    LogManager.Log(LogMessage.MSG016);
                }
            }
            catch (Exception exception)
            {
                // Failures are logged and turned into false; the end log still runs.
                LogManager.Log(exception, LogEnum.ERROR);
            }
            LogManager.Log_END(LogMessage.MSG017, result.ToString());
            return result;
        }
        public async Task<bool> AsyncCreateWriteStream(string directoryPath, string fileName)
        {
            LogManager.Log_START(LogMessage.MSG017,String.Empty);
            var result = false;

            // Reset before the hook so a stale writer cannot count as success.
            _WriteStream = null;

            try
            {
                await _AsyncCreateWriteStream(directoryPath, fileName);

                if(_WriteStream != null)
                {
                    result = true;
                }
                else
                {
                    LogManager.Log(LogMessage.MSG016);
                }
            }
            catch (Exception exception)
            {
                LogManager.Log(exception, LogEnum.ERROR);
            }
            LogManager.Log_END(LogMessage.MSG017, result.ToString());
            return result;
        }
        /// <summary>
        /// Base hook creates no stream, so CreateReadStreamOnlyConfiguration returns false unless a
        /// subclass overrides this.
        /// </summary>
        protected virtual async Task _CreateReadStreamOnlyConfiguration(string directoryPath, string fileName)
        {
            // Queues empty work on the thread pool, so awaiting the base hook completes without
            // setting a stream.
            await Task.Run(() => {
                return;
            });
        }

        /// <summary>
        /// Empty base hook, so SyncCreateReadStream on this class always ends with MSG016 and
        /// false.
        /// </summary>
        protected virtual void _SyncCreateReadStream(string directoryPath, string fileName)
        {
            
        }

        /// <summary>
        /// Base async read hook: assigns nothing, so AsyncCreateReadStream reports false.
        /// </summary>
        protected virtual async Task _AsyncCreateReadStream(string directoryPath, string fileName)
        {
            await Task.Run(() => {
                return;
            });
        }

        /// <summary>
        /// Empty base write hook, so the sync write creator returns false unless a subclass
        /// overrides this.
        /// </summary>
        protected virtual void _SyncCreateWriteStream(string directoryPath, string fileName)
        {
            
        }

        /// <summary>
        /// Base async write hook: completes without assigning _WriteStream.
        /// </summary>
        protected virtual async Task _AsyncCreateWriteStream(string directoryPath, string fileName)
        {
            await Task.Run(() => {
                return;
            });
        }

    }
}
