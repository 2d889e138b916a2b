// Stand-in for the engine's and the game's asset loading (Addressables, AsyncOperationHandle,
// AssetAsyncReferenceManager): a key that the game's content registered loads into the handle,
// and Completed runs for it, at once or when the content comes. Not the real engine.
using System;
using System.Collections.Generic;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace UnityEngine.AddressableAssets
{
    public class AssetReference
    {
        public string AssetGUID { get; }
        public AssetReference(string guid) => AssetGUID = guid;
        public object RuntimeKey => AssetGUID;
    }

    public class AssetReferenceT<TObject> : AssetReference where TObject : Object
    {
        public AssetReferenceT(string guid) : base(guid) { }
    }

    public static class Addressables
    {
        private static readonly Dictionary<string, Object> _assets = new();
        private static readonly List<(string key, Action<Object> complete)> _pending = new();

        public static AsyncOperationHandle<TObject> LoadAssetAsync<TObject>(object key) where TObject : Object
        {
            var handle = new AsyncOperationHandle<TObject>(new AsyncOperation<TObject>());
            if (_assets.TryGetValue((string)key, out var asset))
                handle.Operation.Complete((TObject)asset);
            else
                _pending.Add(((string)key, loaded => handle.Operation.Complete((TObject)loaded)));
            return handle;
        }

        /// <summary>The game's content comes: the asset under the key loads, also for handles that wait.</summary>
        internal static void Register(string key, Object asset)
        {
            _assets[key] = asset;
            foreach (var pending in _pending.FindAll(p => p.key == key))
            {
                _pending.Remove(pending);
                pending.complete(asset);
            }
        }
    }
}

namespace UnityEngine.ResourceManagement.AsyncOperations
{
    internal class AsyncOperation<TObject>
    {
        private Action<AsyncOperationHandle<TObject>> _completed;

        internal bool IsDone;
        internal TObject Result;

        internal void Complete(TObject result)
        {
            Result = result;
            IsDone = true;
            _completed?.Invoke(new AsyncOperationHandle<TObject>(this));
        }

        internal void AddCompleted(Action<AsyncOperationHandle<TObject>> callback)
        {
            if (IsDone)
                callback(new AsyncOperationHandle<TObject>(this));
            else
                _completed += callback;
        }
    }

    public readonly struct AsyncOperationHandle<TObject>
    {
        internal readonly AsyncOperation<TObject> Operation;

        internal AsyncOperationHandle(AsyncOperation<TObject> operation) => Operation = operation;

        public bool IsDone => Operation.IsDone;
        public TObject Result => Operation.Result;

        /// <summary>Runs when the asset has loaded, at once if it already has.</summary>
        public event Action<AsyncOperationHandle<TObject>> Completed
        {
            add => Operation.AddCompleted(value);
            remove { }
        }
    }
}

namespace RoR2.ContentManagement
{
    public static class AssetAsyncReferenceManager<T> where T : UnityEngine.Object
    {
        public static AsyncOperationHandle<T> LoadAsset(AssetReferenceT<T> assetReference) =>
            Addressables.LoadAssetAsync<T>(assetReference.RuntimeKey);
    }
}

namespace StandIn
{
    public static class Assets
    {
        /// <summary>The game's content registers an asset under its key.</summary>
        public static void Register(string key, UnityEngine.Object asset) => Addressables.Register(key, asset);
    }
}
