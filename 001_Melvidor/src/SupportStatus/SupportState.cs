/*
 * Holds four independent boolean flags tracking a support request, exposed as get/set method pairs
 * plus one property, all starting false.
 */
namespace SupportStatus
{
    public class SupportState
    {
        private bool _modelDataSent;
        private bool _isSupportCompleted;
        private bool _isCopyPressed;
        private bool _isResetPressed;
        
        /// <summary>
        /// Reads _modelDataSent. Likewise Acknowledged maps to _isCopyPressed and Dismissed to
        /// _isResetPressed.
        /// </summary>
        public bool GetSupportRequested() => _modelDataSent;

        public void SetSupportRequested(bool value)
        {
            _modelDataSent = value;
        }
        
        public bool SupportCompleted
        {
            get { return _isSupportCompleted; }
            set { _isSupportCompleted = value; }
        }

        public bool GetAcknowledged() => _isCopyPressed;

        public void SetAcknowledged(bool value)
        {
            _isCopyPressed = value;
        }

        public bool GetDismissed() => _isResetPressed;

        public void SetDismissed(bool value)
        {
            _isResetPressed = value;
        }

        /// <summary>
        /// Sets each of the four flags to false, which matches the bool default, so the order of
        /// these calls does not matter.
        /// </summary>
        public SupportState() : base()
        {
            SetSupportRequested(false);
            SupportCompleted = false;
            SetDismissed(false);
            SetAcknowledged(false);
        }
    }
}
