/*
 * Turns network-layer callbacks into tagged messages and passes each one to Dispatcher.BeginInvoke
 * rather than acting on it inside the handler. Each handler builds an object array whose first
 * element is a CallbackMessages tag and whose later elements are the event's data fields in their
 * declared order. Whatever reads a message must check index 0 first, then read the payload at the
 * fixed positions that tag implies. None of these handlers reads or changes other state of the
 * class.
 */
using System;
using System.ComponentModel;
using libjingleCSharp.Source.talk_base;
using CymeRel.Structs;
using UnityEngine;

namespace NordaVel.NetworkInterface
{
    public sealed partial class MainApp : MonoBehaviour, INotifyPropertyChanged
    {
        #region Hooks

        /// <summary>
        /// Builds a two-element message, the success tag and the event's single string, so a reader
        /// of this tag can expect exactly one payload item at index 1.
        /// </summary>
        private void OnReplyInviteToPrivateTableSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string> e)
        {
            object[] messageToSend = new object[2];
            messageToSend[0] = CallbackMessages.MSG_REPLY_INVITE_TO_PRIVATE_TABLE_SUCCESS;
            messageToSend[1] = e.data_;
            
            // The outer array holds just one item, the whole tagged message, so the tag and its
            // payload are handed over together.
            Dispatcher.BeginInvoke(new object[] { messageToSend });
        }

        /// <summary>
        /// Error side of the invite reply: three elements, the tag and then both event strings in
        /// data1_, data2_ order. Swapping the two assignments would change what the receiver reads
        /// at each index.
        /// </summary>
        private void OnReplyInviteToPrivateTableError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string, string> e)
        {
            object[] messageToSend = new object[3];
            messageToSend[0] = CallbackMessages.MSG_REPLY_INVITE_TO_PRIVATE_TABLE_ERROR;
            messageToSend[1] = e.data1_;
            messageToSend[2] = e.data2_;

            Dispatcher.BeginInvoke(new object[] { messageToSend });
        }

        /// <summary>
        /// Same shape as the invite success handler, with the cards-see success tag. The string is
        /// passed on unchecked, so a null data_ arrives as a null element at index 1.
        /// </summary>
        private void OnSeeMyCardsSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string> e)
        {
            object[] messageToSend = new object[2];
            messageToSend[0] = CallbackMessages.MSG_CARDS_SEE_SUCCESS;
            messageToSend[1] = e.data_;
            
            Dispatcher.BeginInvoke(new object[] { messageToSend });
        }

        /// <summary>
        /// Mirrors the invite error layout: tag at index 0, then the two error strings at 1 and 2.
        /// </summary>
        private void OnSeeMyCardsError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string, string> e)
        {
            object[] messageToSend = new object[3];
            messageToSend[0] = CallbackMessages.MSG_CARDS_SEE_ERROR;
            messageToSend[1] = e.data1_;
            messageToSend[2] = e.data2_;

            Dispatcher.BeginInvoke(new object[] { messageToSend });
        }

        /// <summary>
        /// Seat selection success carries two strings rather than one, so its message is three
        /// elements long. A receiver must not assume every success message has exactly one payload
        /// item.
        /// </summary>
        private void OnSelectDesiredSeatSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string, string> e)
        {
            object[] messageToSend = new object[3];
            messageToSend[0] = CallbackMessages.MSG_CHOOSE_INDEX_SUCCESS;
            messageToSend[1] = e.data1_;
            messageToSend[2] = e.data2_;

            Dispatcher.BeginInvoke(new object[] { messageToSend });
        }

        /// <summary>
        /// Errors that carry three event strings produce four-element messages: the tag at 0, then
        /// data1_ to data3_ at 1 to 3. The show and side-show error handlers below use the same
        /// layout.
        /// </summary>
        private void OnSelectDesiredSeatError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string, string, string> e)
        {
            object[] messageToSend = new object[4];
            messageToSend[0] = CallbackMessages.MSG_CHOOSE_INDEX_ERROR;
            messageToSend[1] = e.data1_;
            messageToSend[2] = e.data2_;
            messageToSend[3] = e.data3_;

            Dispatcher.BeginInvoke(new object[] { messageToSend });
        }

        /// <summary>
        /// Same three-element layout as seat selection success, tagged as a show success.
        /// </summary>
        private void OnShowSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string, string> e)
        {
            object[] messageToSend = new object[3];
            messageToSend[0] = CallbackMessages.MSG_SHOW_SUCCESS;
            messageToSend[1] = e.data1_;
            messageToSend[2] = e.data2_;

            Dispatcher.BeginInvoke(new object[] { messageToSend });
            
        }

        private void OnShowError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string, string, string> e)
        {
            object[] messageToSend = new object[4];
            messageToSend[0] = CallbackMessages.MSG_SHOW_ERROR;
            messageToSend[1] = e.data1_;
            messageToSend[2] = e.data2_;
            messageToSend[3] = e.data3_;

            Dispatcher.BeginInvoke(new object[] { messageToSend });
        }

        private void OnSideShowError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string, string, string> e)
        {
            object[] messageToSend = new object[4];
            messageToSend[0] = CallbackMessages.MSG_SIDE_SHOW_ERROR;
            messageToSend[1] = e.data1_;
            messageToSend[2] = e.data2_;
            messageToSend[3] = e.data3_;

            Dispatcher.BeginInvoke(new object[] { messageToSend });
        }

        /// <summary>
        /// Longest string message here, five elements: the tag plus data1_ to data4_ at indexes 1
        /// to 4.
        /// </summary>
        private void OnSideShowSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string, string, string, string> e)
        {
            object[] data = new object[5];
            data[0] = CallbackMessages.MSG_SIDE_SHOW_SUCCESS;
            data[1] = e.data1_;
            data[2] = e.data2_;
            data[3] = e.data3_;
            data[4] = e.data4_;
            
            Dispatcher.BeginInvoke(new object[] { data });
        }

        /// <summary>
        /// Also five elements, but the last one is the bool from data4_, boxed into the object
        /// array, so a receiver must cast index 4 to bool, not string.
        /// </summary>
        private void OnSideShowReplySuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string, string, string, bool> e)
        {
            object[] data = new object[5];
            data[0] = CallbackMessages.MSG_SIDE_SHOW_REPLY_SUCCESS;
            data[1] = e.data1_;
            data[2] = e.data2_;
            data[3] = e.data3_;
            data[4] = e.data4_;
            
            Dispatcher.BeginInvoke(new object[] { data });
        }

        /// <summary>
        /// Side-show reply errors carry two strings, one fewer than the side-show error above, so
        /// this message is three elements long.
        /// </summary>
        private void OnSideShowReplyError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string, string> e)
        {
            object[] messageToSend = new object[3];
            messageToSend[0] = CallbackMessages.MSG_SIDE_SHOW_REPLY_ERROR;
            messageToSend[1] = e.data1_;
            messageToSend[2] = e.data2_;
            
            Dispatcher.BeginInvoke(new object[] { messageToSend });
        }

        /// <summary>
        /// The payload is a ShopStruct rather than a string, stored at index 1 as object; the
        /// receiver has to cast it back, using the tag to know which type to expect.
        /// </summary>
        private void OnGetInAppProductList(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ShopStruct> e)
        {
            object[] data = new object[2];
            data[0] = CallbackMessages.MSG_INAPP_PRODUCT_LIST;
            data[1] = e.data_;

            Dispatcher.BeginInvoke(new object[] { data });
        }
        
        private void OnGetGiftsHashSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string> e)
        {
            object[] messageToSend = new object[2];
            messageToSend[0] = CallbackMessages.MSG_GIFT_HASH_SUCCESS;
            messageToSend[1] = e.data_;                    
            
            Dispatcher.BeginInvoke(new object[] { messageToSend });
        }

        /// <summary>
        /// Failure events typed as plain EventArgs carry no data fields, so the message is only the
        /// tag in a one-element array and nothing from e is forwarded.
        /// </summary>
        private void OnGetGiftsHashError(object sender, EventArgs e)
        {
            object[] messageToSend = new object[1];
            messageToSend[0] = CallbackMessages.MSG_GIFT_HASH_ERROR;           
            
            Dispatcher.BeginInvoke(new object[] { messageToSend });
        }

        /// <summary>
        /// The payload mixes types: index 1 holds the VirtualGiftsStore from data1_ and index 2 the
        /// string from data2_.
        /// </summary>
        private void OnGetGiftsItemsSuccess(
            object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<VirtualGiftsStore, string> e)
        {
            object[] messageToSend = new object[3];
            messageToSend[0] = CallbackMessages.MSG_GIFT_ITEMS_SUCCESS;
            messageToSend[1] = e.data1_;
            messageToSend[2] = e.data2_;

            Dispatcher.BeginInvoke(new object[] { messageToSend });
        }

        private void OnGetGiftsItemsError(object sender, EventArgs e)
        {
            object[] messageToSend = new object[1];
            messageToSend[0] = CallbackMessages.MSG_GIFT_ITEMS_ERROR;
            
            Dispatcher.BeginInvoke(new object[] { messageToSend });
        }

        /// <summary>
        /// Join failure passes a single string, unlike most error handlers here, so its message is
        /// two elements: the tag and data_.
        /// </summary>
        private void OnJoinError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string> e)
        {
            object[] messageToSend = new object[2];
            messageToSend[0] = CallbackMessages.MSG_JOIN_TABLE_ERROR;
            messageToSend[1] = e.data_;

            Dispatcher.BeginInvoke(new object[] { messageToSend });
        }

        /// <summary>
        /// Same two-element layout as the join error, and only the tag tells the two apart.
        /// </summary>
        private void OnJoinTableSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string> e)
        {
            object[] messageToSend = new object[2];
            messageToSend[0] = CallbackMessages.MSG_JOIN_TABLE_SUCCESS;
            messageToSend[1] = e.data_;

            Dispatcher.BeginInvoke(new object[] { messageToSend });
        }
        #endregion
    }
}
