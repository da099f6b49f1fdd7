/*
 * Holds a filament type and four numeric coefficients, fixed at construction because every setter
 * is private. The constructor stores its arguments e, dt, dm and ic as coefficients 1 through 4,
 * in that order, and the getters return them unchanged. ToString gives the type's name.
 */
using System;
using Melvidor.ZCode.Implementation.Calculators;

namespace App.FilamentProfiles {
    public class FilamentProfile {
        private FilamentType type;
        private double coefficient1;
        private double coefficient2;
        private double coefficient3;
        private double coefficient4;

        public FilamentProfile(FilamentType type, Double e, Double dt, Double dm, Double ic) {
            SetFilamentType(type);
            SetCoefficient1(e);
            SetCoefficient2(dt);
            SetCoefficient3(dm);
            SetCoefficient4(ic);
        }

        public override string ToString() => GetFilamentType().ToString();

        public FilamentType GetFilamentType() {
            return type;
        }

        private void SetFilamentType(FilamentType value) {
            type = value;
        }

        public double GetCoefficient1() {
            return coefficient1;
        }

        private void SetCoefficient1(double value) {
            coefficient1 = value;
        }

        public double GetCoefficient2() {
            return coefficient2;
        }

        private void SetCoefficient2(double value) {
            coefficient2 = value;
        }

        public double GetCoefficient3() {
            return coefficient3;
        }

        private void SetCoefficient3(double value) {
            coefficient3 = value;
        }

        public double GetCoefficient4() {
            return coefficient4;
        }

        private void SetCoefficient4(double value) {
            coefficient4 = value;
        }

        /// <summary>
        /// Builds a profile for the given type whose four coefficient getters all return 0.
        /// </summary>
        public static FilamentProfile Empty(FilamentType type) {
            return new FilamentProfile(type, 0, 0, 0, 0);
        }
    }
}
