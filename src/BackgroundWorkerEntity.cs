/*
 * Pairs a BackgroundWorker with the ProcessType it runs under, so both travel as one object. The
 * constructor stores both through the public properties, which are plain get/set wrappers with no
 * checks.
 */
using System;
using System.ComponentModel;

namespace FLAC2MP3
{
    /// <summary>
    /// Combines BackgroundWorker implementation with ProcessType.
    /// </summary>
    public class BackgroundWorkerEntity
    {
        private BackgroundWorker _backgroundWorker;
        private ProcessType _type;

        public BackgroundWorker BackgroundWorker
        {
            get
            {
                return this._backgroundWorker;
            }
            set
            {
                this._backgroundWorker = value;
            }
        }

        public ProcessType Type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }

        /// <summary>
        /// Neither argument is validated, so a null worker is stored as given.
        /// </summary>
        public BackgroundWorkerEntity(BackgroundWorker backgroundWorker, ProcessType type)
        {
            BackgroundWorker = backgroundWorker;
            Type = type;
        }
    }
}
