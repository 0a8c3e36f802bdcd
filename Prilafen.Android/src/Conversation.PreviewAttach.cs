using System;
using System.Linq;
using Prilafen.Framework;

namespace Prilafen.Android
{
    public partial class Conversation
    {
        /// <summary>
        /// An attachment being prepared for a chat. While it lasts, the chat shows its preview's
        /// loading state; the finished preview is added once it is disposed.
        /// </summary>
        public sealed class PreviewAttachAsyncOperation : IDisposable
        {
            private readonly Tuple<BubbleGroup, bool> _loading;
            private readonly Conversation _conversation;

            public PreviewAttachAsyncOperation(bool stacked, BubbleGroup group, Conversation conversation)
            {
                _loading = Tuple.Create(group, stacked);
                _conversation = conversation;
                lock (_previewsAttachLoading)
                    _previewsAttachLoading.Add(_loading);
                if (conversation != null && conversation.Activity != null && ActiveVisualBubbleGroup == group)
                    conversation.Activity.RunOnUiThread(() => conversation.ShowPreviewAttachLoading(stacked));
            }

            public void Dispose()
            {
                lock (_previewsAttachLoading)
                    _previewsAttachLoading.Remove(_loading);
                // When no attachment could be made, the chat shows the preview it had, or none.
                if (_conversation != null && _conversation.Activity != null)
                    _conversation.Activity.RunOnUiThread(() =>
                    {
                        if (ActiveVisualBubbleGroup != _loading.Item1)
                            return;
                        var preview = _previewsAttach.FirstOrDefault(x => x.BubbleGroup == _loading.Item1);
                        if (preview != null)
                            _conversation.ShowPreviewAttach(preview);
                        else
                            _conversation.HidePreviewAttach();
                    });
            }
        }
    }
}
