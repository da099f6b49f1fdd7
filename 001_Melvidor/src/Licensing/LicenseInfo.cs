/*
 * Stores a license kind code and an expiry time, and derives a status label and a count of
 * remaining days from them.
 */
using System;

namespace Licensing
{
    public class LicenseInfo
    {
        private int _licenseKind;
        private DateTime _expiresAt;

        public int GetLicenseKind() => 
            _licenseKind;

        public void SetLicenseKind(int value)
        {
            _licenseKind = value;
        }

        public DateTime GetExpiresAt() => _expiresAt;

        public void SetExpiresAt(DateTime value)
        {
            _expiresAt = value;
        }

        public String DescribeLicense()
        {
            // Kind 0 gives the valid label, 1 the expired label, and any other value the
            // missing-or-invalid text.
            switch (GetLicenseKind())
            {
                case 0:
                    return "Valid until";
                case 1:
                    return "Expired on";
                default:
                    return "License key missing or invalid";
            }
        }

        public int GetDaysRemaining()
        {
            int days;

            TimeSpan timeDiff = GetExpiresAt() - DateTime.Now;
            // Adding a day before truncating counts the partial current day. Expiry 2.5 days ahead
            // gives 3.5, cast to 3. Expiry 2 days past gives -1, clamped to 0 below.
            timeDiff = timeDiff.Add(TimeSpan.FromDays(1));
            days = (int)timeDiff.TotalDays;
            if (days <= 0)
                return 0;

            return days;
        }
    }
}
