/*
 * Holds one set of support settings in one of two shapes, chosen by which internal constructor
 * builds it. The simple shape sets only a size and an offset flag. The detailed shape sets ball,
 * tip, pillar and branch dimensions, a bottom-tip count and a list of model ids. Whatever the
 * chosen constructor does not set holds -1, false or null. Only ReplicateMoveVectors and Color can
 * change after construction; every other value is fixed once built.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Melvidor.Data;

namespace Melvidor.Support
{
    public class SupportModel
    {
        private readonly Guid _id;

        private readonly int _type;

        private readonly float _size;

        private readonly bool _supportOffset;

        private readonly float _ballSize;

        private readonly float _tipDepth;

        private readonly float _tipSize;

        private readonly float _tipLength;

        private readonly float _pillarSize;

        private readonly float _branchSize;

        private readonly int _numberBottomTips;

        private readonly float _tipLengthDown;

        private readonly bool _allTipLengthsAreNotSame;

        /// <summary>
        /// Holds the caller's list itself, with no copy, so changes made through ModelIds or by the
        /// original owner show up here; it is null in the simple shape.
        /// </summary>
        private readonly List<Guid> _modelIds;

        /// <summary>
        /// Neither constructor sets this, so it stays null until a caller assigns it through the
        /// property.
        /// </summary>
        private object _replicateMoveVectors;

        /// <summary>
        /// Starts null for both shapes, because neither constructor sets it.
        /// </summary>
        private string _color;

        public Guid Id
        {
            get
            {
                return _id;
            }
        }

        public int Type
        {
            get
            {
                return _type;
            }
        }

        public float Size
        {
            get
            {
                return _size;
            }
        }

        public bool SupportOffset
        {
            get
            {
                return _supportOffset;
            }
        }

        public float BallSize
        {
            get
            {
                return _ballSize;
            }
        }

        public float TipDepth
        {
            get
            {
                return _tipDepth;
            }
        }

        public float TipSize
        {
            get
            {
                return _tipSize;
            }
        }

        public float TipLength
        {
            get
            {
                return _tipLength;
            }
        }

        public float PillarSize
        {
            get
            {
                return _pillarSize;
            }
        }

        public float BranchSize
        {
            get
            {
                return _branchSize;
            }
        }

        public int NumberBottomTips
        {
            get
            {
                return _numberBottomTips;
            }
        }

        public float TipLengthDown
        {
            get
            {
                return _tipLengthDown;
            }
        }

        public bool AllTipLengthsAreNotSame
        {
            get
            {
                return _allTipLengthsAreNotSame;
            }
        }

        /// <summary>
        /// Returns the stored list reference, which is null when the simple constructor built this
        /// instance.
        /// </summary>
        public List<Guid> ModelIds
        {
            get
            {
                return _modelIds;
            }
        }

        public object ReplicateMoveVectors
        {
            get
            {
                return _replicateMoveVectors;
            }
            set
            {
                _replicateMoveVectors = value;
            }
        }

        public string Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
            }
        }

        /// <summary>
        /// Builds the simple shape: it sets every detailed-only dimension to -1f and the bottom-tip
        /// count to -1, so BallSize, for example, reads -1f.
        /// </summary>
        internal SupportModel(Guid id, int type, float size, bool supportOffset)
        {
            _id = id;
            _type = type;
            _size = size;
            _supportOffset = supportOffset;
            _ballSize = -1f;
            _tipDepth = -1f;
            _tipSize = -1f;
            _tipLength = -1f;
            _pillarSize = -1f;
            _branchSize = -1f;
            _numberBottomTips = -1;
            _tipLengthDown = -1f;
            _allTipLengthsAreNotSame = false;
            _modelIds = null;
        }

        /// <summary>
        /// Builds the detailed shape: Size becomes -1f and SupportOffset false, and modelIds is
        /// kept as the same list, with no copy.
        /// </summary>
        internal SupportModel(Guid id, int type, float ballSize, float tipDepth, float tipSize, float tipLength, float pillarSize, float branchSize, int numberBottomTips, List<Guid> modelIds, float tipLengthDown, bool allTipLengthsAreNotSame)
        {
            _id = id;
            _type = type;
            _size = -1f;
            _supportOffset = false;
            _ballSize = ballSize;
            _tipDepth = tipDepth;
            _tipSize = tipSize;
            _tipLength = tipLength;
            _pillarSize = pillarSize;
            _branchSize = branchSize;
            _numberBottomTips = numberBottomTips;
            _tipLengthDown = tipLengthDown;
            _allTipLengthsAreNotSame = allTipLengthsAreNotSame;
            _modelIds = modelIds;
        }
    }
}
